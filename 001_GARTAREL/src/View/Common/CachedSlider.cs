using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GARTAREL.View.Common
{
    /// <summary>
    /// Adds Value Cached capability for better user experience
    /// </summary>
    public class CachedSlider : Slider
    {
        /// <summary>
        /// Value to indicate cache null state
        /// </summary>
        private const double UndefinedValue = -1.0;

        /// <summary>
        /// Value constructor, initializes the cache with the undefined value
        /// </summary>
        public CachedSlider()
        {
            ValueBeforeDrag = UndefinedValue; // Sets the cached value to be undefined until dragging starts
        }

        /// <summary>
        /// Cache the value holding its value before the dragging gets initiated
        /// </summary>
        public double ValueBeforeDrag { get; private set; }
        /// <summary>
        /// Stores Value at drag start. -1.0 means "no drag in progress", so on a slider whose range
        /// includes -1.0 the two cases look the same.
        /// </summary>
        protected override void OnThumbDragStarted(DragStartedEventArgs e)
        {
            if (! this.IsLoaded) return; // design time hack
            ValueBeforeDrag = Value;
            base.OnThumbDragStarted(e);
        }

        
        /// <summary>
        /// The cache is reset before base handling, so anything the base call triggers already sees
        /// UndefinedValue. Before Loaded, both drag overrides skip base handling entirely.
        /// </summary>
        protected override void OnThumbDragCompleted(DragCompletedEventArgs e)
        {
            if (! this.IsLoaded) return; // design time hack
            ValueBeforeDrag = UndefinedValue;
            base.OnThumbDragCompleted(e);
        }
    }
}
