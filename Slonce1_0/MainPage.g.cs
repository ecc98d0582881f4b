// The part of MainPage that the phone's XAML compiler generates from MainPage.xaml, by hand.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Slonce1_0
{
    public partial class MainPage
    {
        internal DrawingSurfaceBackgroundGrid DrawingSurfaceBackground;
        internal Grid moj_loader;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/Slonce1_0;component/MainPage.xaml", UriKind.Relative));
            this.DrawingSurfaceBackground = (DrawingSurfaceBackgroundGrid)this.FindName("DrawingSurfaceBackground");
            this.moj_loader = (Grid)this.FindName("moj_loader");
        }
    }
}
