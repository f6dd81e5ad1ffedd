/*
 * Runs the plug-in's CreateContent on small HTML snippets, checking the returned result and the
 * in-place rewrite of the content, with generated id numbers masked before exact comparison.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class CollapseExpandPluginTests
{
    static DialogResult Insert(ref string content)
    {
        return new CollapseExpandPlugin.CollapseExpandPlugin().CreateContent(null, ref content);
    }

    [Fact]
    public void CodeBlockBecomesCollapsedBlockAndHiddenFullBlock()
    {
        string content = "<p>Hi</p><pre class=\"code\">int x;</pre>";
        Assert.Equal(DialogResult.OK, Insert(ref content));
        // Takes the first digit run as the generated id number, which holds only because the
        // sample has no other digits, and it is then masked as N.
        string n = Regex.Match(content, @"\d+").Value;
        string link = "<a href=\"javascript:void(0);\" onclick=\"document.getElementById('{0}_N').style.display='block';document.getElementById('{1}_N').style.display='none';\">{2}</a>";
        Assert.Equal("<p>Hi</p><pre id=\"collapse_N\" class=\"code\">" + string.Format(link, "expand", "collapse", "展开")
            + "</pre><pre style=\"display: none\" id=\"expand_N\" class=\"code\">" + string.Format(link, "collapse", "expand", "折叠")
            + "\r\n\r\nint x;</pre>", content.Replace(n, "N"));
    }

    [Fact]
    public void OnlyPreTagsAreConverted()
    {
        foreach (string code in new[] { "<pre>x</pre>", "<PRE class=\"code\">x</PRE><pre>" })
        {
            string content = code;
            Insert(ref content);
            Assert.StartsWith("<pre id=\"collapse_", content);
            // Fails if any id attribute appears twice, so each converted block needs its own ids.
            Assert.DoesNotMatch(@"(?s)(id=""\w+"").*\1", content);
        }
        // A tag that merely begins with pre must be left as it is.
        string plain = "<p>x</p><prefix>";
        Assert.Equal(DialogResult.OK, Insert(ref plain));
        Assert.Equal("<p>x</p><prefix>", plain);
    }
}
