/*
 * Turns each opening pre tag in the editor's HTML into a pair of pre blocks: a visible one whose
 * link shows the second block and hides itself, and a hidden one whose link does the reverse,
 * followed by the original contents. Any failure shows a message and returns Cancel, leaving
 * content unchanged.
 */
using System;
using WindowsLive.Writer.Api;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CollapseExpandPlugin
{
    [WriterPlugin("{0a6f608b-7d80-492d-a42c-8027dcd9b51a}",
    "Collapse & Expand", Description = "Add Collapse & Expand function.",
    PublisherUrl = "http://publisher.example", ImagePath = "icon-collapse.gif",
    HasEditableOptions = false)]
    [InsertableContentSource("Collapse & Expand")]
    public class CollapseExpandPlugin : ContentSource
    {
        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            try
            {
                // set content
                string num = DateTime.Now.Ticks.ToString();
                // The current tick count is the id suffix, so ids differ between separate inserts.
                string collapseHTML = string.Format(@"<pre id=""collapse_{0}"" class=""code""><a href=""javascript:void(0);"" onclick=""document.getElementById('expand_{0}').style.display='block';document.getElementById('collapse_{0}').style.display='none';"">展开</a></pre>", num);
                // This block is left unclosed; the original tag's closing pre ends it, so the
                // original content sits inside the hidden block.
                string expandHTML = string.Format(@"<pre style=""display: none"" id=""expand_{0}"" class=""code""><a href=""javascript:void(0);"" onclick=""document.getElementById('collapse_{0}').style.display='block';document.getElementById('expand_{0}').style.display='none';"">折叠</a>" + "\r\n\r\n", num);

                // Appending the match position keeps ids unique within one call: ticks 5000 and a
                // tag at index 40 give collapse_500040. The matched tag and its attributes are
                // discarded.
                content = Regex.Replace(content,
                    "<pre\\b[^>]*>",
                    m => (collapseHTML + expandHTML).Replace(num, num + m.Index),
                    RegexOptions.Multiline | RegexOptions.IgnoreCase);
            }
            catch
            {
                MessageBox.Show("Collapse & Expand could not convert that content.", "Convert Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return DialogResult.Cancel;
            }

            return DialogResult.OK;
        }
    }
}
