/*
 * Defines a pointer callback that takes x and y and returns a bool. Also defines the contract a
 * native alarm slider implements. Through it, callers set slider widths, the offset with an
 * animation duration, arrow and slider icons, label text and opacity, and the appearance colour.
 * Callers receive touch down, move and up events, plus a ShouldTouchStart query.
 */
using System;
using Xamarin.Forms;

namespace SmartApp
{
    public delegate bool PointerEventHandler(double x, double y);

    public interface IAlarmSliderNative
    {
        void SetBackgroundSliderWidth(double width, TimeSpan animationSpeed);
        void SetMainSliderWidth(double width, bool animated = false);
        void SetArrowIcon(AlarmSlider.ArrowIcon icon);
        void SetSliderIcon(AlarmSlider.SliderIcon icon);
        void SetMainLabelOpacity(double opacity);
        void SetMainLabelText(string text);
        void SetAppearance(AlarmSlider.SliderAppearanceState appearance, Color color);
        void SetBackgroundLabelOpacity(double opacity);
        void SetBackgroundLabelText(string text);
        void SetOffset(double offset, TimeSpan animationDuration);
        event PointerEventHandler OnTouchDown;
        event PointerEventHandler OnTouchMove;
        event PointerEventHandler OnTouchUp;
        event PointerEventHandler ShouldTouchStart;
    }
}
