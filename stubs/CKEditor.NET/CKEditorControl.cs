// Stand-in for the CKEditor.NET rich text editor control, which no package registry serves.
// It renders a plain multi-line text box; its Text holds the edited HTML.
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }

        // The text box writes its text after a newline through the indenting writer, so the text
        // would start with the indentation's tabs; the text goes past the indentation instead, behind
        // the one newline a browser drops after <textarea>.
        protected override void Render(HtmlTextWriter writer)
        {
            RenderBeginTag(writer);
            writer.InnerWriter.Write(writer.NewLine + HttpUtility.HtmlEncode(Text));
            RenderEndTag(writer);
        }
    }
}
