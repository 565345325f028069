/*
 * Holds static fields readable from anywhere, namely string arrays, string settings, a banner
 * position of string x and y, and a load flag, plus an enum of two JSON kinds.
 */
using UnityEngine;


namespace DraviRa
{
    //static class for fast access to data
    internal static class CyvoDex
    {
        public struct banPos
        {
            public string x;
            public string y;
        }

        public static string[] availableLanguages;
        public static string[] resolutions;
        public static string bannerMethod;
        public static banPos bannerPosition;
        public static string orientation;


        public static bool _loaded = false;
    }

    public enum TypeJson
    {
        ProjectInfo,
        BuildParams,
    }
}
