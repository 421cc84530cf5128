/*
 * Defines the results a check can report, from errors to success.
 */
using Model;

using Utility;
using ImageHandle;


namespace BLL
{
    public enum ReturnCheckType
    {
        Nothing,
        PreDealError,
        SyntaxError,
        XMLError,
        Success
    }
}
