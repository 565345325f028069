/*
 * Declares a parameterless delegate type that returns void.
 */
namespace FenriVo
{
    public delegate void EmptyEventHandler();
}
