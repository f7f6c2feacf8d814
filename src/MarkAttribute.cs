/*
 * Defines an attribute whose constructor accepts a text argument and discards it.
 */
using System;

using System.Windows.Forms;

using AngleSharp;

using Mapster;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;




using Sunny.UI;

using WebView2.DevTools.Dom;

class MarkAttribute : Attribute
{
    public MarkAttribute(string text)
    {

    }
}
