using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmDalveNexSetting
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = Put(TabOptions, new UILabel(), 10, 10, 200);
            LblUsername = Put(TabOptions, new UILabel(), 20, 38, 110);
            Username = Put(TabOptions, new UITextBox(), 140, 35, 220);
            LblPassword = Put(TabOptions, new UILabel(), 20, 66, 110);
            Password = Put(TabOptions, new UITextBox { PasswordChar = '*' }, 140, 63, 220);

            LblOptions = Put(TabOptions, new UILabel(), 10, 100, 200);
            IsSaveOnlyHasPhone = Put(TabOptions, new UICheckBox(), 20, 125, 340);
            LblPhoneFormat = Put(TabOptions, new UILabel(), 20, 156, 110, "Phone format");
            PhoneFormat = Put(TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 153, 150);
            PhoneFormat.Items.AddRange(new object[] { "{0Ʉ1}", "{62Ʉ1}", "{+62Ʉ1}" });
            LblFilterPhoneInitial = Put(TabOptions, new UILabel(), 20, 184, 110, "Phone initials");
            FilterPhoneInitial = Put(TabOptions, new UITextBox(), 140, 181, 220);
            FilterPhoneInitialInfo = Put(TabOptions, new UILabel(), 20, 209, 560);

            LblInterval = Put(TabOptions, new UILabel(), 10, 240, 200);
            LblIntervalList = Put(TabOptions, new UILabel(), 20, 271, 110);
            IntervalListMin = Put(TabOptions, new UITextBox(), 140, 268, 50);
            LblIntervalListDash = Put(TabOptions, new UILabel(), 195, 271, 15, "-");
            IntervalListMax = Put(TabOptions, new UITextBox(), 215, 268, 50);
            LblSecond1 = Put(TabOptions, new UILabel(), 270, 271, 80);
            LblIntervalNextPage = Put(TabOptions, new UILabel(), 20, 299, 110);
            IntervalNextPageMin = Put(TabOptions, new UITextBox(), 140, 296, 50);
            LblIntervalNextPageDash = Put(TabOptions, new UILabel(), 195, 299, 15, "-");
            IntervalNextPageMax = Put(TabOptions, new UITextBox(), 215, 296, 50);
            LblSecond2 = Put(TabOptions, new UILabel(), 270, 299, 80);
            LblIntervalDetail = Put(TabOptions, new UILabel(), 20, 327, 110);
            IntervalDetailMin = Put(TabOptions, new UITextBox(), 140, 324, 50);
            LblIntervalDetailDash = Put(TabOptions, new UILabel(), 195, 327, 15, "-");
            IntervalDetailMax = Put(TabOptions, new UITextBox(), 215, 324, 50);
            LblSecond3 = Put(TabOptions, new UILabel(), 270, 327, 80);

            LblFilterUrls = Put(TabFilters, new UILabel(), 10, 10, 560);
            FilterUrls = Put(TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 320 }, 10, 35, 560);

            BtnReset = new UISymbolButton { AutoSize = true };
            btnOK.Parent.Controls.Add(BtnReset);
            Controls.Add(Tab1);
            Tab1.BringToFront();
            ClientSize = new Size(600, 440);
            StartPosition = FormStartPosition.CenterScreen;

            foreach (var field in typeof(FrmDalveNexSetting).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (field.GetValue(this) is Control control) control.Name = field.Name;

            Load += FrmDalveNexSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }

        /// <summary>
        /// Places the control on parent at x, y with the given width, and the text when one is given.
        /// </summary>
        private static T Put<T>(Control parent, T control, int x, int y, int width, string text = null) where T : Control
        {
            control.SetBounds(x, y, width, control.Height);
            if (text != null) control.Text = text;
            parent.Controls.Add(control);
            return control;
        }
    }
}
