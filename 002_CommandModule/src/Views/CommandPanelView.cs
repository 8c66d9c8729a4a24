/*
 * Renders the view model's commands as an HTML table, one row per command with a button captioned
 * by its name and bound to it on click.
 */
using CommandModule.Commands;
using CommandModule.ViewModels;
using Solbeza.Web.Razor;
using Resources.Interfaces;

namespace CommandModule.Views
{
    public class CommandPanelView : BrowserView<CommandPanelViewModel>
    {
        public CommandPanelView()
        {
        }

        protected override void OnRendered()
        {
        }

        public override void Execute()
        {
            WriteLiteral("\r\n");
            WriteLiteral("\r\n");
            WriteLiteral("    \r\n\r\n<table>\r\n");
            // Each element is cast to NamedCommand, so other INamedCommand types throw; an empty
            // list yields an empty table.
            foreach (NamedCommand c in ViewModel.Commands)
            {
                WriteLiteral("   <tr>\r\n      <td>\r\n         <input type=\"button\" value=\"");
                Write(c.Name);
                WriteLiteral("\" ");
                Write(Binding("click", c));
                WriteLiteral("/>\r\n      </td>\r\n   </tr>\r\n");
            }
            WriteLiteral("</table>");
        }
    }
}
