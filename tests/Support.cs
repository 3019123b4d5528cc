using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaldeBex.Utility;
using Microsoft.Office.Core;
using Xunit;
using PP = Microsoft.Office.Interop.PowerPoint;

// One configuration file serves every test: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaldeBex.Tests
{
    /// <summary>Answers the dialogs that a call opens, in order, as a user would.</summary>
    public static class User
    {
        /// <summary>Runs the call; returns each dialog's title and, for a message box, its text.</summary>
        public static List<string> Answers(Action call, params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            Form last = null;
            List<Form> dialogs = new List<Form>();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += delegate
            {
                // The top dialog, unless it is the one answered last: a dialog is answered again
                // when it is back on top after another that its answer opened.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null || form == last)
                    return;
                last = form;
                dialogs.Add(form);
                var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                seen.Add(form.Text + (text == null ? string.Empty : ": " + text.GetValue(form)));
                // Answered after this tick returns, so that a dialog which the answer opens gets its turn.
                Action<Form> answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : f => f.Close();
                form.BeginInvoke((Action)(() => answer(form)));
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Stop();
                // Disposed here, the last opened first: Mono's finalizer would reach for their
                // owners once these are gone.
                dialogs.Reverse();
                dialogs.ForEach(f => f.Dispose());
            }
            Assert.True(seen.Count == answers.Length, "dialogs seen: " + string.Join(" | ", seen));
            return seen;
        }

        /// <summary>Checks each option and clicks each button named, by its name or its text.</summary>
        public static Action<Form> Press(params string[] names)
        {
            return form =>
            {
                foreach (string name in names)
                {
                    Control control = Find(form, name) ?? throw new InvalidOperationException(form.Text + " has no " + name);
                    if (control is RadioButton)
                        ((RadioButton)control).Checked = true;
                    else if (control is CheckBox)
                        ((CheckBox)control).Checked = true;
                    else
                        ((Button)control).PerformClick();
                }
            };
        }

        public static Control Find(Control parent, string name)
        {
            foreach (Control control in parent.Controls)
            {
                if (control.Name == name || control.Text == name)
                    return control;
                Control found = Find(control, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
    }

    public class Ribbon : IRibbonUI
    {
        public readonly List<string> Invalidated = new List<string>();

        public void InvalidateControl(string ControlID)
        {
            Invalidated.Add(ControlID);
        }
    }

    /// <summary>The add-in loaded as PowerPoint loads it, on a new presentation.</summary>
    public abstract class AddInTest : IDisposable
    {
        protected readonly PP.Application application = new PP.Application();
        protected readonly CaldeBex.PowerPoint.Connect addIn = new CaldeBex.PowerPoint.Connect();
        protected readonly Ribbon ribbon = new Ribbon();
        protected readonly ConfigurationUtility configuration = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
        protected readonly string storyFile = Path.Combine(Path.GetTempPath(), "caldebex-story.docx");
        private Array custom = new object[0];

        protected AddInTest()
        {
            File.Delete(Path.Combine(ConfigurationUtility.getInstallationFolder(), configuration.getDefaultConfigurationName()));
            addIn.OnConnection(application, Extensibility.ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            addIn.OnStartupComplete(ref custom);
            addIn.getRibbon(ribbon);
        }

        public virtual void Dispose()
        {
            addIn.OnBeginShutdown(ref custom);
            addIn.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }

        protected static RibbonControl RibbonControl(string id)
        {
            return new RibbonControl { Id = id };
        }

        protected ConfigurationUtility Saved()
        {
            ConfigurationUtility saved = new ConfigurationUtility(ConfiguredApplication.PowerPoint2007);
            saved.loadConfiguration(saved.getDefaultConfigurationName());
            return saved;
        }

        protected void Save(Action<ConfigurationUtility> change)
        {
            ConfigurationUtility saved = Saved();
            change(saved);
            saved.saveConfiguration(saved.getDefaultConfigurationName());
        }

        /// <summary>Writes the story and lets the picker choose it.</summary>
        protected void PickStory(params string[][] keyPointRows)
        {
            Story.Write(storyFile, keyPointRows);
            application.get_FileDialog(MsoFileDialogType.msoFileDialogFilePicker).PresetAnswer = storyFile;
        }

        protected void Import(params Action<Form>[] answers)
        {
            User.Answers(() => addIn.button_importIXRANOStory_Click(RibbonControl("button_importIXRANOStory")), answers);
        }

        protected string Title(int index)
        {
            foreach (PP.Shape shape in application.ActivePresentation.Slides[index].Shapes)
                if (shape.Type == MsoShapeType.msoPlaceholder)
                    return shape.TextFrame.TextRange.Text;
            return null;
        }

        protected List<string> Titles()
        {
            return Enumerable.Range(1, application.ActivePresentation.Slides.Count).Select(Title).ToList();
        }

        protected List<string> Layouts()
        {
            return application.ActivePresentation.Slides.Cast<PP.Slide>().Select(s => s.Design.Name + "/" + s.CustomLayout.Name).ToList();
        }

        protected List<string> Shown()
        {
            return application.ActivePresentation.Slides.Cast<PP.Slide>().Where(s => s.SlideShowTransition.Hidden == MsoTriState.msoFalse).Select(s => Title(s.SlideIndex)).ToList();
        }

        /// <summary>Adds a slide titled as the template's section or other slides are.</summary>
        protected void AddSlide(string title)
        {
            PP.Slide slide = application.ActivePresentation.Slides.Add(application.ActivePresentation.Slides.Count + 1, PP.PpSlideLayout.ppLayoutTitleOnly);
            slide.Shapes.Placeholders[1].TextFrame.TextRange.Text = title;
        }
    }
}
