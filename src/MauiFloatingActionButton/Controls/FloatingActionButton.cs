/*
 * A round floating action button built as an ImageButton whose look is fully preset in its
 * constructor, so pages can drop it in without extra styling.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MauiFloatingActionButton.Controls
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton()
        {
            Source = new FontImageSource() { Glyph = "^", FontFamily = "MaterialIcons", Color = Colors.White };
            BackgroundColor = Colors.Pink;
            HeightRequest = 56;
            WidthRequest = 56;
            // Half of the 56 size, which makes the button a circle.
            CornerRadius = 28;
            // End on both axes pins it to the bottom-trailing corner of its container, inset by
            // the margin.
            VerticalOptions = LayoutOptions.End;
            HorizontalOptions = LayoutOptions.End;
            Margin = new Thickness(16);
            Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Colors.Black),
                Opacity = 0.5f,
                Offset = new Microsoft.Maui.Graphics.Point(4, 4),
                Radius = 10
            };
        }
    }
}
