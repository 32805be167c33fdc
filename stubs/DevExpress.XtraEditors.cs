// Stand-in for the DevExpress editors (a commercial control library that no package registry
// here serves): plain Windows Forms controls under the DevExpress names, with only the members
// that the reporting module's two screens use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>
    /// Horizontal alignment of a text.
    /// </summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        /// <summary>
        /// The alignment as a Windows Forms content alignment in the middle of the line; grid cells
        /// use the same values.
        /// </summary>
        internal ContentAlignment ContentAlignment
        {
            get
            {
                switch (HAlignment)
                {
                    case HorzAlignment.Center:
                        return ContentAlignment.MiddleCenter;
                    case HorzAlignment.Far:
                        return ContentAlignment.MiddleRight;
                    default:
                        return ContentAlignment.MiddleLeft;
                }
            }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Font and text alignment of a control or a grid cell; used only where its options say so.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _Options = new AppearanceOptions();
        private readonly TextOptions _TextOptions = new TextOptions();

        public Font Font { get; set; }

        public AppearanceOptions Options
        {
            get { return _Options; }
        }

        public TextOptions TextOptions
        {
            get { return _TextOptions; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor, alone in a grid column or as an editor's Properties.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Settings of a check box: in a grid column it shows the column's values as check boxes.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _Caption = "";

        /// <summary>
        /// Raised when the caption changes, so an owning check box shows it.
        /// </summary>
        internal event EventHandler CaptionChanged;

        public string Caption
        {
            get { return _Caption; }
            set
            {
                _Caption = value;
                if (CaptionChanged != null)
                {
                    CaptionChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// A label whose font and alignment come from its Appearance.
    /// </summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject _Appearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        protected override void OnCreateControl()
        {
            if (_Appearance.Options.UseFont && _Appearance.Font != null)
            {
                this.Font = _Appearance.Font;
            }
            if (_Appearance.Options.UseTextOptions)
            {
                this.TextAlign = _Appearance.TextOptions.ContentAlignment;
            }
            base.OnCreateControl();
        }
    }

    /// <summary>
    /// A check box whose caption is set through Properties.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit _Properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            _Properties.CaptionChanged += delegate { this.Text = _Properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties
        {
            get { return _Properties; }
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItem _Properties = new RepositoryItem();

        public RepositoryItem Properties
        {
            get { return _Properties; }
        }
    }

    /// <summary>
    /// A modal message window with the buttons asked for; returns the button pressed.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (Form form = new Form())
            {
                form.Name = "XtraMessageBox";
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(380, 110);

                Label label = new Label();
                label.Name = "labelText";
                label.Text = text;
                label.SetBounds(12, 12, 356, 56);
                form.Controls.Add(label);

                DialogResult[] results;
                switch (buttons)
                {
                    case MessageBoxButtons.YesNo:
                        results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                        break;
                    case MessageBoxButtons.OKCancel:
                        results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                        break;
                    default:
                        results = new DialogResult[] { DialogResult.OK };
                        break;
                }
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    button.Name = "btn" + results[i];
                    button.Text = results[i].ToString();
                    button.DialogResult = results[i];
                    button.SetBounds(form.ClientSize.Width - 87 * (results.Length - i), 76, 75, 23);
                    form.Controls.Add(button);
                }
                return form.ShowDialog();
            }
        }
    }
}
