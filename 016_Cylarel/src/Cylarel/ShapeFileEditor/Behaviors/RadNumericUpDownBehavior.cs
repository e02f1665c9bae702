/*
 * Runs a command whenever a RadNumericUpDown's value changes, driven by the CommandOnValueChanged
 * attached property. Setting that property creates a private behavior instance that subscribes to
 * the control's ValueChanged event. The instance is stored on the control in the hidden
 * __CommandBehavior property. Replacing or clearing the command can then find that instance and
 * unsubscribe it before any new one subscribes. On each value change the handler reads the command
 * currently set on the control and executes it with the control as parameter.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace Cylarel.ShapeFileEditor.Behaviors
{
    public class RadNumericUpDownBehavior
    {
        /// <summary>
        /// Holds the live behavior instance for a control, so the next command change can find it
        /// and detach its event handler.
        /// </summary>
        public static readonly DependencyProperty CommandBehaviorProperty = DependencyProperty.RegisterAttached("__CommandBehavior", typeof(RadNumericUpDownBehavior), typeof(RadNumericUpDownBehavior), null);

        public static readonly DependencyProperty CommandOnValueChangedProperty =
            DependencyProperty.RegisterAttached("CommandOnValueChanged", typeof(ICommand),
                                                typeof(RadNumericUpDownBehavior),
                                                new PropertyMetadata(OnCommandChanged));

        /// <summary>
        /// Held weakly; AssociatedNumericUpDown yields null once the control has been collected,
        /// and Attach and Detach then do nothing.
        /// </summary>
        private readonly WeakReference _valueWeakRef;
        private readonly ICommand _valueCommand;

        internal RadNumericUpDown AssociatedNumericUpDown
        {
            get
            {
                // If the control is collected between this check and the read, Target is null and
                // the cast still gives null.
                if (_valueWeakRef.IsAlive)
                    return _valueWeakRef.Target as RadNumericUpDown;

                return null;
            }
        }

        public static ICommand GetCommandOnValueChanged(RadNumericUpDown source)
        {
            return (ICommand) source.GetValue(CommandOnValueChangedProperty);
        }

        public static void SetCommandOnValueChanged(RadNumericUpDown source, ICommand value)
        {
            source.SetValue(CommandOnValueChangedProperty, value);
        }

        /// <summary>
        /// Old behavior is detached and cleared before a new one attaches, so switching from
        /// command A to command B leaves only B's handler on ValueChanged. Setting null only
        /// detaches. Objects that are not RadNumericUpDown are ignored.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as RadNumericUpDown;

            if (control == null)
                return;

            var oldCommand = e.OldValue as ICommand;
            
            if (oldCommand != null)
            {
                var oldValueBehavior = (RadNumericUpDownBehavior)control.GetValue(CommandBehaviorProperty);
                if (oldValueBehavior != null)
                    oldValueBehavior.Detach();
                control.ClearValue(CommandBehaviorProperty);
            }


            var newCommand = e.NewValue as ICommand;

            if (newCommand != null)
            {
                var valueBehavior = new RadNumericUpDownBehavior(control, newCommand);
                valueBehavior.Attach();

                control.SetValue(CommandBehaviorProperty, valueBehavior);
            }
        }

        private RadNumericUpDownBehavior(RadNumericUpDown control, ICommand handler)
        {
            _valueWeakRef = new WeakReference(control);
            _valueCommand = handler;
        }

        private void Attach()
        {
            var control = AssociatedNumericUpDown;

            if (control != null)
                control.ValueChanged += OnValueChanged;
        }

        private void Detach()
        {
            var control = AssociatedNumericUpDown;

            if (control != null)
                control.ValueChanged -= OnValueChanged;
        }

        private void OnValueChanged(object sender, RadRangeBaseValueChangedEventArgs e)
        {
            var control = sender as RadNumericUpDown;

            if (control == null)
                return;

            // Reads the command from the control at event time, so the value executed is whatever
            // the attached property holds now.
            var command = GetCommandOnValueChanged(control);

            if (command == null)
                return;

            // CanExecute is not consulted; the control itself is passed as the command parameter.
            command.Execute(control);
        }
    }
}
