// Stand-in for the blog editor's plug-in API, which can't run here.
using System;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    public class WriterPluginAttribute : Attribute
    {
        /// <summary>
        /// Id and name are discarded here, unlike the editor's real attribute, which exposes them.
        /// </summary>
        public WriterPluginAttribute(string id, string name) { }
        public string Description { get; set; }
        public string PublisherUrl { get; set; }
        public string ImagePath { get; set; }
        public bool HasEditableOptions { get; set; }
    }

    public class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText) { }
    }

    public abstract class ContentSource
    {
        public abstract DialogResult CreateContent(IWin32Window dialogOwner, ref string content);
    }
}
