using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Prisavia.Scs.WinUI.Example
{
    /// <summary>
    /// Prints the subsystems and the systems of the subsystem named by the first argument, then does
    /// the designer host's part: a PropLabel on a design surface beside a property grid.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Print(FacadeProxy.GetSubsystems());
            Print(FacadeProxy.GetAllSystems(args[0]));

            DesignSurface surface = new DesignSurface(typeof(UserControl));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            UserControl root = (UserControl)host.RootComponent;
            root.Size = new Size(400, 200);
            PropLabel label = (PropLabel)host.CreateComponent(typeof(PropLabel));
            root.Controls.Add(label);

            Control view = (Control)surface.View;
            view.Dock = DockStyle.Fill;
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Right;
            grid.Width = 360;
            grid.SelectedObject = label;

            Form form = new Form();
            form.Text = "PropLabel";
            form.Size = new Size(840, 600);
            form.Controls.Add(view);
            form.Controls.Add(grid);
            Application.Run(form);
        }

        private static void Print(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                Console.WriteLine(string.Join("\t", row.ItemArray));
            }
        }
    }
}
