// Stand-in for the game engine (UnityEngine, 4.x API): the immediate-mode GUI. Each control is
// recorded with its rect on screen; the frame's one click goes to the first control that holds it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIContent
    {
        public Texture image;
        public string tooltip;

        public GUIContent(Texture image, string tooltip)
        {
            this.image = image;
            this.tooltip = tooltip;
        }
    }

    public static class GUI
    {
        private static readonly Stack<Vector2> origins = new Stack<Vector2>();
        private static Vector2 origin;
        private static bool input, taken;
        internal static Rect? focus;
        internal static List<Engine.Control> drawn = new List<Engine.Control>();

        /// <summary>The tooltip of the control under the mouse.</summary>
        public static string tooltip { get; set; } = string.Empty;

        /// <summary>A pass with input takes the frame's click and typed text; the other only draws.</summary>
        internal static void BeginPass(bool withInput)
        {
            input = withInput;
            taken = false;
            origins.Clear();
            origin = Vector2.zero;
            drawn = new List<Engine.Control>();
            tooltip = string.Empty;
            if (input && Engine.clicked) focus = null;
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text, null);
        }

        public static void Label(Rect position, string text)
        {
            Draw("Label", position, text, null);
        }

        public static void Label(Rect position, Texture image)
        {
            Draw("Label", position, null, image);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("DrawTexture", position, null, image);
        }

        public static bool Button(Rect position, string text)
        {
            return Takes(Draw("Button", position, text, null));
        }

        public static bool Button(Rect position, Texture image)
        {
            return Takes(Draw("Button", position, null, image));
        }

        public static bool Button(Rect position, GUIContent content)
        {
            Engine.Control control = Draw("Button", position, null, content.image);
            if (control.rect.Contains(Engine.mouse)) tooltip = content.tooltip;
            return Takes(control);
        }

        public static string TextField(Rect position, string text)
        {
            return Edit("TextField", position, text);
        }

        public static string TextArea(Rect position, string text)
        {
            return Edit("TextArea", position, text);
        }

        /// <summary>A click on the slider sets the value at that point.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Engine.Control control = Draw("HorizontalSlider", position, null, null);
            if (Takes(control)) value = leftValue + (rightValue - leftValue) * (Engine.mouse.x - control.rect.x) / control.rect.width;
            control.value = value;
            return value;
        }

        public static void BeginGroup(Rect position)
        {
            origins.Push(origin);
            origin = new Vector2(origin.x + position.x, origin.y + position.y);
        }

        public static void EndGroup()
        {
            origin = origins.Pop();
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            // Unity clips the view and returns the position the user scrolled to. This stub clips
            // nothing and returns scrollPosition unchanged, so it only shifts what is drawn
            // inside.
            BeginGroup(new Rect(position.x - scrollPosition.x, position.y - scrollPosition.y, viewRect.width, viewRect.height));
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            EndGroup();
        }

        /// <summary>A click on a text control gives it the focus; typed text is added to the focused one.</summary>
        private static string Edit(string kind, Rect position, string text)
        {
            Engine.Control control = Draw(kind, position, text, null);
            if (Takes(control)) focus = control.rect;
            if (input && Engine.typed != null && focus.Equals(control.rect)) text += Engine.typed;
            return text;
        }

        private static bool Takes(Engine.Control control)
        {
            if (!input || !Engine.clicked || taken || !control.rect.Contains(Engine.mouse)) return false;
            taken = true;
            return true;
        }

        private static Engine.Control Draw(string kind, Rect position, string text, Texture image)
        {
            Engine.Control control = new Engine.Control
            {
                kind = kind,
                rect = new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height),
                text = text,
                image = image != null ? image.name : null
            };
            drawn.Add(control);
            return control;
        }
    }
}
