/*
 * Declares a contract for controls exposing one untyped, readable and writable value.
 */
namespace AlneTia.Common
{
    public interface IAOControl

    {
        object Value { get; set; }
    }
}
