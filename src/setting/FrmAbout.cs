/*
 * Help > About: the program's name and version, read from the assembly, and OK.
 */
using System.Reflection;
using System.Windows.Forms;

namespace StoryDiagram.setting
{
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
            AssemblyName an = Assembly.GetExecutingAssembly().GetName();
            labelName.Text = an.Name;
            labelVersion.Text = "Version " + an.Version;
        }
    }
}
