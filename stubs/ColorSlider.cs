// Stand-in for the ColorSlider control library, which no package registry serves here: a
// TrackBar with the ColorSchema and ShowSmallScale members that the program sets.
using System.Windows.Forms;

namespace ColorSlider
{
    public class ColorSlider : TrackBar
    {
        public enum ColorSchemas { BlueColors }

        public ColorSchemas ColorSchema { get; set; }
        public bool ShowSmallScale { get; set; }

        /// <summary>
        /// A click takes the input focus, as it does on a Windows slider; Mono's TrackBar keeps
        /// it where it was.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }
    }
}
