/*
 * Base window that reports its visibility through an optional callback given to the constructor:
 * true when Loaded fires and false when Unloaded fires. A null callback is allowed and is simply
 * skipped.
 */
using System.Windows;

namespace CustomGridLineEditor
{
    public class CustomWindowBase : Window
    {
        public delegate void OnShownStatusChanged(bool isShown);

        private OnShownStatusChanged onShownStatusChanged;

        public CustomWindowBase(OnShownStatusChanged _onShownStatusChanged)
        {
            onShownStatusChanged = _onShownStatusChanged;

            Loaded += (sender, e) => 
            {
                onShownStatusChanged?.Invoke(true);
            };

            Unloaded += (sender, e) => 
            {
                onShownStatusChanged?.Invoke(false);
            };
        }
    }
}
