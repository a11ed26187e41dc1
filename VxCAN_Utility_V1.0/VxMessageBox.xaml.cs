/*
 * Shows a modal, custom-styled message box and reports the user's choice as a bool. The static
 * Show method builds the window. Its constructor fills in the title and message text, picks either
 * the OK panel or the Yes/No panel, and sets the icons. ShowDialog then blocks until a button
 * handler records Result and closes the window, after which Show returns that value. OK and Yes
 * both yield true, and No yields false.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace VxCAN_Utility_V1._0
{
    public partial class VxMessageBox : Window
    {
        /// <summary>
        /// Only the button handlers set this. A window closed any other way keeps the default
        /// false, so Show reports it the same as a No.
        /// </summary>
        public bool Result { get; private set; }

        public VxMessageBox(string Title, string Message, VxMessageBoxType Type, VxMessageBoxIcon IconType)
        {
            InitializeComponent();

            // Set the title and message
            TitleTextBlock.Text = Title;
            MessageText.Text = Message;

            // Configure buttons based on type
            ConfigureButtons(Type);

            // Set the icon manually if needed
            SetIcon(IconType);
        }

        private void ConfigureButtons(VxMessageBoxType type)
        {
            // Any value other than OK or YESNO changes neither panel, leaving whatever visibility
            // the markup gives them.
            switch (type)
            {
                case VxMessageBoxType.OK:
                    OkButtonPanel.Visibility = Visibility.Visible;
                    YesNoButtonPanel.Visibility = Visibility.Collapsed;
                    break;
                case VxMessageBoxType.YESNO:
                    OkButtonPanel.Visibility = Visibility.Collapsed;
                    YesNoButtonPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void SetIcon(VxMessageBoxIcon IconType)
        {
            // Set the top-left window icon using the VxCAN Utility app icon
            IconImage.Source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                System.Drawing.Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetEntryAssembly().Location).Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            IconImage.Visibility = Visibility.Visible;

            Icon icon = null;

            switch (IconType)
            {
                case VxMessageBoxIcon.Information:
                    icon = SystemIcons.Information; // Built-in Info icon
                    break;
                case VxMessageBoxIcon.Warning:
                    icon = SystemIcons.Warning; // Built-in Warning icon
                    break;
                case VxMessageBoxIcon.Error:
                    icon = SystemIcons.Error; // Built-in Error icon
                    break;
                case VxMessageBoxIcon.Question:
                    icon = SystemIcons.Question; // Built-in Question icon
                    break;
                // Returning early here hides the content icon and also keeps the still-null icon
                // from reaching icon.Handle below.
                case VxMessageBoxIcon.None:
                default:
                    MessageBoxIcon.Visibility = Visibility.Collapsed;
                    return;
            }

            // Set the message box content icon (inside the message box)
            MessageBoxIcon.Source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
                icon.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            MessageBoxIcon.Visibility = Visibility.Visible;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            Result = false;
            Close();
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is held down, so this check keeps it from
            // being called in any other state.
            if (e.LeftButton == MouseButtonState.Pressed)
                this.DragMove();
        }

        public static bool Show(string Title, string Message, VxMessageBoxType Type, VxMessageBoxIcon iconType = VxMessageBoxIcon.None)
        {
            VxMessageBox messageBox = new VxMessageBox(Title, Message, Type, iconType);
            // ShowDialog blocks until the window closes, so Result is read only after a handler
            // has had its chance to set it.
            messageBox.ShowDialog();
            return messageBox.Result;
        }
    }
}
