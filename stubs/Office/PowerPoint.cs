// Stand-in of PowerPoint's object model (Microsoft.Office.Interop.PowerPoint): an in-memory presentation
// with only the members that the add-in calls. It is no PowerPoint: nothing is drawn or saved; the
// host's stand-in (stubs/PowerPoint) shows the slide list that it holds.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSlideLayout { ppLayoutTitle, ppLayoutTitleOnly, ppLayoutCustom }

    public enum PpPlaceholderType { ppPlaceholderTitle, ppPlaceholderBody, ppPlaceholderCenterTitle, ppPlaceholderSubtitle, ppPlaceholderObject }

    public enum PpViewType { ppViewNormal, ppViewSlideSorter, ppViewNotesPage, ppViewPrintPreview }

    public enum PpPrintOutputType { ppPrintOutputSlides, ppPrintOutputSixSlideHandouts }

    public enum PpColorSchemeIndex { ppForeground }

    public class Application
    {
        public readonly Presentation ActivePresentation;
        public readonly DocumentWindow ActiveWindow = new DocumentWindow();
        private readonly FileDialog fileDialog = new FileDialog();

        /// <summary>Starts with a new presentation: no slide, one design.</summary>
        public Application()
        {
            // In this stub a presentation is open from the start; in PowerPoint,
            // ActivePresentation raises an error when no presentation is open.
            ActivePresentation = new Presentation(this);
        }

        /// <summary>
        /// The Type argument is ignored here and the same dialog always comes back. In Office, Type
        /// chooses among the open, save-as, file-picker and folder-picker dialogs.
        /// </summary>
        public FileDialog get_FileDialog(MsoFileDialogType Type)
        {
            return fileDialog;
        }
    }

    public class DocumentWindow
    {
        public PpViewType ViewType = PpViewType.ppViewNormal;
        /// <summary>The slide that Slide.Select chose; a slide show starts there.</summary>
        public Slide SelectedSlide;
    }

    public class PrintOptions
    {
        public MsoTriState PrintHiddenSlides = MsoTriState.msoTrue;
        public MsoTriState FrameSlides = MsoTriState.msoFalse;
        public PpPrintOutputType OutputType = PpPrintOutputType.ppPrintOutputSlides;
    }

    public class Presentation
    {
        public readonly Application Application;
        public readonly Slides Slides;
        public readonly Designs Designs = new Designs();
        public readonly PrintOptions PrintOptions = new PrintOptions();

        internal Presentation(Application application)
        {
            Application = application;
            Slides = new Slides(this);
            Designs.Add("Office Theme", 1);
        }
    }

    public class Slides : IEnumerable
    {
        internal readonly List<Slide> list = new List<Slide>();
        private readonly Presentation presentation;
        private int lastSlideID;

        internal Slides(Presentation presentation)
        {
            this.presentation = presentation;
        }

        public int Count { get { return list.Count; } }

        public Slide this[int Index] { get { return list[Index - 1]; } }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>Inserts a slide on the first design, holding a title placeholder.</summary>
        public Slide Add(int Index, PpSlideLayout Layout)
        {
            Slide slide = new Slide(this, presentation.Application, ++lastSlideID);
            Design design = presentation.Designs[1];
            slide.Design = design;
            slide.Layout = Layout;
            slide.customLayout = design.SlideMaster.CustomLayouts.find(Layout == PpSlideLayout.ppLayoutTitle ? "Title Slide" : "Title Only");
            // Only a title placeholder is added, so a ppLayoutTitle slide here lacks the subtitle
            // placeholder that PowerPoint puts on it.
            slide.Shapes.AddPlaceholder(Layout == PpSlideLayout.ppLayoutTitle ? PpPlaceholderType.ppPlaceholderCenterTitle : PpPlaceholderType.ppPlaceholderTitle, 36, 21, 648, 90);
            list.Insert(Index - 1, slide);
            return slide;
        }
    }

    public class SlideShowTransition
    {
        public MsoTriState Hidden = MsoTriState.msoFalse;
    }

    public class Slide
    {
        private readonly Slides slides;
        internal CustomLayout customLayout;
        public readonly Application Application;
        public readonly int SlideID;
        public readonly Shapes Shapes = new Shapes();
        public readonly SlideShowTransition SlideShowTransition = new SlideShowTransition();
        public PpSlideLayout Layout;
        public Design Design;

        internal Slide(Slides slides, Application application, int slideID)
        {
            this.slides = slides;
            Application = application;
            SlideID = slideID;
        }

        public int SlideIndex { get { return slides.list.IndexOf(this) + 1; } }

        /// <summary>Setting a layout makes the slide a custom-layout slide of that layout's design.</summary>
        public CustomLayout CustomLayout
        {
            get { return customLayout; }
            set
            {
                customLayout = value;
                Layout = PpSlideLayout.ppLayoutCustom;
                Design = value.Design;
            }
        }

        public void Delete()
        {
            slides.list.Remove(this);
            if (Application.ActiveWindow.SelectedSlide == this)
                Application.ActiveWindow.SelectedSlide = null;
        }

        public void MoveTo(int toPos)
        {
            slides.list.Remove(this);
            slides.list.Insert(toPos - 1, this);
        }

        public void Select()
        {
            Application.ActiveWindow.SelectedSlide = this;
        }
    }

    public class Designs
    {
        private readonly List<Design> list = new List<Design>();

        public int Count { get { return list.Count; } }

        public Design this[int Index] { get { return list[Index - 1]; } }

        /// <summary>A new design's master holds a title and a body placeholder and a few layouts.</summary>
        public Design Add(string designName, int Index)
        {
            foreach (Design existing in list)
                if (existing.Name == designName)
                    throw new ArgumentException("A design named '" + designName + "' already exists.");
            Design design = new Design(designName);
            list.Insert(Index - 1, design);
            return design;
        }
    }

    public class Design
    {
        public string Name;
        public readonly Master SlideMaster;

        internal Design(string name)
        {
            Name = name;
            SlideMaster = new Master(this);
        }
    }

    public class Background
    {
        public readonly FillFormat Fill = new FillFormat();
    }

    public class Master
    {
        public readonly Background Background = new Background();
        public readonly Shapes Shapes = new Shapes();
        public readonly CustomLayouts CustomLayouts;

        internal Master(Design design)
        {
            Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, 36, 21, 648, 90);
            Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderBody, 36, 126, 648, 356);
            CustomLayouts = new CustomLayouts(design);
            CustomLayouts.Add(1).Name = "Title Slide";
            CustomLayouts[1].Shapes.Placeholders[1].placeholderType = PpPlaceholderType.ppPlaceholderCenterTitle;
            CustomLayouts[1].Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderSubtitle, 108, 306, 504, 130);
            CustomLayouts.Add(2).Name = "Title and Content";
            CustomLayouts[2].Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderBody, 36, 126, 648, 356);
            CustomLayouts.Add(3).Name = "Title Only";
        }
    }

    public class CustomLayouts
    {
        internal readonly List<CustomLayout> list = new List<CustomLayout>();
        private readonly Design design;

        internal CustomLayouts(Design design)
        {
            this.design = design;
        }

        public int Count { get { return list.Count; } }

        public CustomLayout this[int Index] { get { return list[Index - 1]; } }

        /// <summary>A new layout holds a title placeholder.</summary>
        public CustomLayout Add(int Index)
        {
            CustomLayout layout = new CustomLayout(this, design);
            layout.Shapes.AddPlaceholder(PpPlaceholderType.ppPlaceholderTitle, 36, 21, 648, 90);
            list.Insert(Index - 1, layout);
            return layout;
        }

        internal CustomLayout find(string name)
        {
            foreach (CustomLayout layout in list)
                if (layout.Name == name)
                    return layout;
            return list.Count > 0 ? list[0] : null;
        }
    }

    public class CustomLayout
    {
        private readonly CustomLayouts layouts;
        public string Name = "Custom Layout";
        public readonly Design Design;
        public MsoTriState FollowMasterBackground = MsoTriState.msoTrue;
        public readonly Background Background = new Background();
        public readonly Shapes Shapes = new Shapes();

        internal CustomLayout(CustomLayouts layouts, Design design)
        {
            this.layouts = layouts;
            Design = design;
        }

        public void Delete()
        {
            layouts.list.Remove(this);
        }
    }

    public class Shapes : IEnumerable
    {
        internal readonly List<Shape> list = new List<Shape>();

        public Placeholders Placeholders { get { return new Placeholders(list.FindAll(s => s.Type == MsoShapeType.msoPlaceholder)); } }

        /// <summary>Enumerates a copy, so that a shape may be deleted or reordered on the way.</summary>
        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }

        public Shape AddPlaceholder(PpPlaceholderType Type, float Left, float Top, float Width, float Height)
        {
            return add(new Shape(this, MsoShapeType.msoPlaceholder, Type), Left, Top, Width, Height);
        }

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            // The auto shape type is ignored and not kept in this stub; in PowerPoint it sets the
            // geometry drawn, such as a rectangle.
            return add(new Shape(this, MsoShapeType.msoAutoShape, PpPlaceholderType.ppPlaceholderObject), Left, Top, Width, Height);
        }

        private Shape add(Shape shape, float left, float top, float width, float height)
        {
            shape.Left = left;
            shape.Top = top;
            shape.Width = width;
            shape.Height = height;
            list.Add(shape);
            return shape;
        }
    }

    public class Placeholders
    {
        private readonly List<Shape> list;

        internal Placeholders(List<Shape> list)
        {
            this.list = list;
        }

        public int Count { get { return list.Count; } }

        public Shape this[int Index] { get { return list[Index - 1]; } }
    }

    public class PlaceholderFormat
    {
        public PpPlaceholderType Type;
    }

    public class ColorFormat
    {
        public int RGB;
        public PpColorSchemeIndex SchemeColor;
    }

    public class Font
    {
        public string Name = "Calibri";
        public float Size = 18;
        public readonly ColorFormat Color = new ColorFormat();
    }

    public class TextRange
    {
        public string Text = string.Empty;
        public readonly Font Font = new Font();
    }

    public class TextFrame
    {
        public readonly TextRange TextRange = new TextRange();
    }

    public class FillFormat
    {
        public MsoTriState Visible = MsoTriState.msoFalse;
        public float Transparency;
        public readonly ColorFormat ForeColor = new ColorFormat();
        public bool IsSolid;

        public void Solid()
        {
            IsSolid = true;
        }
    }

    public class LineFormat
    {
        public MsoTriState Visible = MsoTriState.msoTrue;
    }

    public class Shape
    {
        private readonly Shapes shapes;
        internal PpPlaceholderType placeholderType;
        public readonly MsoShapeType Type;
        public readonly TextFrame TextFrame = new TextFrame();
        public readonly FillFormat Fill = new FillFormat();
        public readonly LineFormat Line = new LineFormat();
        public float Left, Top, Width, Height;

        internal Shape(Shapes shapes, MsoShapeType type, PpPlaceholderType placeholderType)
        {
            this.shapes = shapes;
            Type = type;
            this.placeholderType = placeholderType;
        }

        /// <summary>Throws for a shape that is no placeholder, as PowerPoint does.</summary>
        public PlaceholderFormat PlaceholderFormat
        {
            get
            {
                if (Type != MsoShapeType.msoPlaceholder)
                    throw new InvalidOperationException("This shape is not a placeholder.");
                return new PlaceholderFormat { Type = placeholderType };
            }
        }

        /// <summary>Brings the shape to the front: the last one drawn.</summary>
        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            // The command is ignored here and the shape always goes to the front. In PowerPoint,
            // other MsoZOrderCmd values send a shape backward or to the back.
            shapes.list.Remove(this);
            shapes.list.Add(this);
        }

        public void Delete()
        {
            shapes.list.Remove(this);
        }
    }
}
