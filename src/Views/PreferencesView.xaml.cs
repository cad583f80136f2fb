/*
 * Code-behind for the preferences view; it only loads the XAML-defined component.
 */
namespace Luminar.DAM.PreferencesDialog.Views
{
    using System.Windows;

    public partial class PreferencesView
    {
        public PreferencesView()
        {
            InitializeComponent();
        }
    }
}
