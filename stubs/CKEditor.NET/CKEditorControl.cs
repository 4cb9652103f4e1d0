// Stand-in for the CKEditor.NET rich text editor control, which no package registry serves.
// It renders a plain multi-line text box; its Text holds the edited HTML.
using System.Web.UI.WebControls;

namespace CKEditor.NET
{
    public class CKEditorControl : TextBox
    {
        public CKEditorControl()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }
}
