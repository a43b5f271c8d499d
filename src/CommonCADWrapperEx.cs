/*
 * Defines a custom exception whose constructors only forward message and inner exception to
 * Exception.
 */
using System;

public class CommonCADWrapperEx: Exception
{
    public CommonCADWrapperEx()
    {
    }

    public CommonCADWrapperEx(string message) : base(message)
    {
    }

    public CommonCADWrapperEx(string message, Exception inner) : base(message, inner)
    {
    }
}
