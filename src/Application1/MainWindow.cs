/*
 * Registers an attached boolean property that, once set to true on a ToolTip, subscribes to its
 * Opened event so each opening moves the tooltip into a "PlacedToTheRight" or "PlacedToTheLeft"
 * visual state, based on where it landed relative to its placement target; setting it back to
 * false unsubscribes. The window's data context is an empty DummyError instance.
 */
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication38
{
    public partial class MainWindow : Window
    {
        public static readonly DependencyProperty EnableDirectionStatesProperty =
            DependencyProperty.RegisterAttached("EnableDirectionStates", 
            typeof(bool), typeof(MainWindow), new PropertyMetadata(false, OnEnableDirectionStatesPropertyChanged));

        public MainWindow()
        {
            InitializeComponent();
            this.DataContext = new DummyError();
        }

        public static bool GetEnableDirectionStates(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnableDirectionStatesProperty);
        }

        public static void SetEnableDirectionStates(DependencyObject obj, bool value)
        {
            obj.SetValue(EnableDirectionStatesProperty, value);
        }

        private static void OnEnableDirectionStatesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On any element that is not a ToolTip, the value is stored but has no effect.
            var tooltip = d as ToolTip;
            if (tooltip != null)
            {
                if ((bool)e.NewValue)
                {
                    tooltip.Opened += tooltip_Opened;
                }
                else
                {
                    tooltip.Opened -= tooltip_Opened;
                }
            }
        }

        static void tooltip_Opened(object sender, RoutedEventArgs e)
        {
            var tooltip = (ToolTip)sender;
            var target = tooltip.PlacementTarget as FrameworkElement;

            // The tooltip's origin is measured in the target's coordinates, so X = 30 selects the
            // right state, while X = 0 or X = -40 selects the left state.
            if (tooltip.TranslatePoint(new Point(0, 0), target).X > 0)
            {
                // Passing false applies the state without running visual transitions.
                VisualStateManager.GoToState(tooltip, "PlacedToTheRight", false);
            }
            else
            {
                VisualStateManager.GoToState(tooltip, "PlacedToTheLeft", false);
            }
        }

        public class DummyError
        {
        }
    }
}
