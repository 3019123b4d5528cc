// Stand-in of PowerPoint: the host program that loads the add-in. It is no PowerPoint: it does the
// host's part only. It makes the Application (stubs/Office, with a new presentation), creates the
// add-in by its ProgId from CaldeBex.PowerPoint.dll in the installation folder, connects it, builds a
// plain ribbon from its custom UI XML (a button per button, a check box per toggle button, labels and
// tips from the add-in's callbacks) and shows the presentation as a slide list. F5 starts the slide
// show. Ribbon images are not asked for: the picture needs COM, which Mono lacks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointStandIn
{
    public class Host : Form, IRibbonUI
    {
        private class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
        }

        private readonly PowerPoint.Application application = new PowerPoint.Application();
        private readonly object addIn;
        private readonly Dictionary<string, XElement> controlElements = new Dictionary<string, XElement>();
        private readonly Dictionary<string, Control> controls = new Dictionary<string, Control>();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly ListView slideList = new ListView();
        private readonly Label viewLabel = new Label();
        private Array custom = new object[0];
        private bool refreshing;

        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(new Host());
        }

        public Host()
        {
            Text = "PowerPoint (stand-in)";
            ClientSize = new Size(900, 560);
            FlowLayoutPanel ribbon = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            viewLabel.Dock = DockStyle.Bottom;
            slideList.Dock = DockStyle.Fill;
            slideList.View = View.Details;
            slideList.FullRowSelect = true;
            slideList.HideSelection = false;
            foreach (string column in new[] { "#", "Title", "Design", "Custom layout", "Hidden" })
                slideList.Columns.Add(column, column == "Title" ? 320 : 150);
            Controls.Add(slideList);
            Controls.Add(viewLabel);
            Controls.Add(ribbon);

            addIn = createAddIn("VelleRel.Connect");
            ((IDTExtensibility2)addIn).OnConnection(application, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            ((IDTExtensibility2)addIn).OnStartupComplete(ref custom);

            XDocument ui = XDocument.Parse(((IRibbonExtensibility)addIn).GetCustomUI("Microsoft.PowerPoint.Presentation"));
            foreach (XElement element in ui.Descendants().Where(e => e.Name.LocalName == "button" || e.Name.LocalName == "toggleButton"))
            {
                string id = (string)element.Attribute("id");
                Control control = element.Name.LocalName == "toggleButton"
                    ? (Control)new CheckBox { AutoSize = true }
                    : new Button { AutoSize = true };
                control.Click += delegate { onAction(id); };
                controlElements[id] = element;
                controls[id] = control;
                ribbon.Controls.Add(control);
                InvalidateControl(id);
            }
            string onLoad = (string)ui.Root.Attribute("onLoad");
            if (onLoad != null)
                callback(onLoad, this);
            refreshSlides();
            FormClosed += delegate
            {
                ((IDTExtensibility2)addIn).OnBeginShutdown(ref custom);
                ((IDTExtensibility2)addIn).OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            };
        }

        private static object createAddIn(string progId)
        {
            string folder = Path.GetDirectoryName(typeof(Host).Assembly.Location);
            foreach (Type type in Assembly.LoadFrom(Path.Combine(folder, "CaldeBex.PowerPoint.dll")).GetExportedTypes())
            {
                ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                if (attribute != null && attribute.Value == progId)
                    return Activator.CreateInstance(type);
            }
            throw new InvalidOperationException("No add-in has the ProgId " + progId);
        }

        /// <summary>Calls an add-in callback by the name the custom UI gives; its failure is shown.</summary>
        private object callback(string name, params object[] arguments)
        {
            try
            {
                return addIn.GetType().GetMethod(name).Invoke(addIn, arguments);
            }
            catch (TargetInvocationException e)
            {
                MessageBox.Show(this, "The add-in's callback " + name + " failed: " + e.InnerException.Message, "PowerPoint");
                return null;
            }
        }

        private string attribute(string id, string name)
        {
            return (string)controlElements[id].Attribute(name);
        }

        private void onAction(string id)
        {
            if (refreshing)
                return;
            RibbonControl control = new RibbonControl { Id = id };
            CheckBox toggle = controls[id] as CheckBox;
            if (toggle != null)
                callback(attribute(id, "onAction"), control, toggle.Checked);
            else
                callback(attribute(id, "onAction"), control);
            refreshSlides();
        }

        /// <summary>The ribbon asks the control's label, tip and pressed state again.</summary>
        public void InvalidateControl(string ControlID)
        {
            RibbonControl control = new RibbonControl { Id = ControlID };
            Control shown = controls[ControlID];
            if (attribute(ControlID, "getLabel") != null)
                shown.Text = (string)callback(attribute(ControlID, "getLabel"), control);
            if (attribute(ControlID, "getSupertip") != null)
                toolTip.SetToolTip(shown, (string)callback(attribute(ControlID, "getSupertip"), control));
            if (shown is CheckBox && attribute(ControlID, "getPressed") != null)
            {
                refreshing = true;
                ((CheckBox)shown).Checked = (bool)(callback(attribute(ControlID, "getPressed"), control) ?? false);
                refreshing = false;
            }
        }

        private static string title(PowerPoint.Slide slide)
        {
            foreach (PowerPoint.Shape shape in slide.Shapes)
            {
                if (shape.Type == MsoShapeType.msoPlaceholder
                    && (shape.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderTitle
                        || shape.PlaceholderFormat.Type == PowerPoint.PpPlaceholderType.ppPlaceholderCenterTitle))
                    return shape.TextFrame.TextRange.Text;
            }
            return string.Empty;
        }

        private void refreshSlides()
        {
            slideList.Items.Clear();
            foreach (PowerPoint.Slide slide in application.ActivePresentation.Slides)
            {
                ListViewItem item = slideList.Items.Add(slide.SlideIndex.ToString());
                item.SubItems.Add(title(slide));
                item.SubItems.Add(slide.Design.Name);
                item.SubItems.Add(slide.CustomLayout == null ? string.Empty : slide.CustomLayout.Name);
                item.SubItems.Add(slide.SlideShowTransition.Hidden == MsoTriState.msoTrue ? "hidden" : string.Empty);
                item.Selected = slide == application.ActiveWindow.SelectedSlide;
            }
            viewLabel.Text = "View: " + application.ActiveWindow.ViewType
                + (application.ActiveWindow.ViewType == PowerPoint.PpViewType.ppViewPrintPreview ? " (" + application.ActivePresentation.PrintOptions.OutputType + ")" : string.Empty);
        }

        /// <summary>F5: the slide show, from the selected slide.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData != Keys.F5)
                return base.ProcessCmdKey(ref msg, keyData);
            // PowerPoint's F5 starts the show from the first slide and Shift+F5 from the current
            // one; here F5 starts from the selected slide, or from the first when none is
            // selected.
            PowerPoint.Slide start = application.ActiveWindow.SelectedSlide;
            List<string> titles = new List<string>();
            foreach (PowerPoint.Slide slide in application.ActivePresentation.Slides)
            {
                if ((start == null || slide.SlideIndex >= start.SlideIndex) && slide.SlideShowTransition.Hidden != MsoTriState.msoTrue)
                    titles.Add(slide.SlideIndex + ". " + title(slide));
            }
            new SlideShow(titles).ShowDialog(this);
            return true;
        }
    }

    /// <summary>The slide show: each shown slide's title in turn; a click or a key goes on, Escape ends.</summary>
    public class SlideShow : Form
    {
        private readonly List<string> titles;
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(FontFamily.GenericSansSerif, 28) };
        private int current;

        public SlideShow(List<string> titles)
        {
            this.titles = titles;
            Text = "Slide Show";
            ClientSize = new Size(800, 450);
            KeyPreview = true;
            Controls.Add(label);
            label.Click += delegate { next(); };
            KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) Close(); else next(); };
            show();
        }

        private void next()
        {
            current++;
            show();
        }

        private void show()
        {
            if (current >= titles.Count)
                label.Text = "End of slide show, click to exit.";
            if (current > titles.Count)
                Close();
            else if (current < titles.Count)
                label.Text = titles[current];
        }
    }
}
