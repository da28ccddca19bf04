using System;
using System.Reflection;
using System.Windows.Forms;

namespace MaterialEstimateTool
{
    public partial class VersionBox : Form
    {
        public VersionBox()
        {
            InitializeComponent();

            // The product name and version are the ones the project file gives the assembly.
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            labelProductName.Text = product.Product;
            labelVersion.Text = String.Format("バージョン {0}", assembly.GetName().Version);
        }
    }
}
