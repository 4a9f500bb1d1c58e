using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using CSCore;
using IxdaLia.IdeaPills.Core;
using WaveformAnalysis;

namespace IxdaLia.IdeaPills.UI.View.VoiceView
{
    /// <summary>
    /// The peaks of one channel of a voice note, and how far playback has got through it.
    /// </summary>
    public class WaveformDataModel : INotifyPropertyChanged
    {
        private float _positionInPerc;

        /// <summary>Positive peak averages, then the negative ones, as PeakAnalyzer gives them.</summary>
        public float[] Data { get; set; }

        /// <summary>Played part, from 0 to 1.</summary>
        public float PositionInPerc
        {
            get => _positionInPerc;
            set
            {
                _positionInPerc = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PositionInPerc)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(float percentage)
        {
            Percentage = percentage;
        }

        /// <summary>Chosen position, from 0 to 1.</summary>
        public float Percentage { get; }
    }

    public static class AudioExtensions
    {
        /// <summary>
        /// Samples of the voice last analysed by ChannelSampleData: a sample position divided by it
        /// is the played part, from 0 to 1.
        /// </summary>
        public static long RATE => PeakAnalyzer.sampleCount;

        /// <summary>Peaks of each channel at the given number of points.</summary>
        public static Task<float[][]> ChannelSampleData(this IWaveSource waveSource, int numberOfPoints)
        {
            return PeakAnalyzer.ComputePeaksAsync(waveSource, numberOfPoints);
        }
    }

    /// <summary>
    /// Draws the first channel's peaks as bars, the played part darker; a click reports the
    /// position clicked.
    /// </summary>
    public class Waveform : FrameworkElement
    {
        public static readonly DependencyProperty ChannelsProperty = DependencyProperty.Register(
            "Channels", typeof(IEnumerable<WaveformDataModel>), typeof(Waveform),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, (s, e) =>
            {
                var waveform = (Waveform)s;
                foreach (var channel in (e.OldValue as IEnumerable<WaveformDataModel>) ?? Enumerable.Empty<WaveformDataModel>())
                {
                    channel.PropertyChanged -= waveform.Channel_PropertyChanged;
                }
                foreach (var channel in (e.NewValue as IEnumerable<WaveformDataModel>) ?? Enumerable.Empty<WaveformDataModel>())
                {
                    channel.PropertyChanged += waveform.Channel_PropertyChanged;
                }
            }));

        public IEnumerable<WaveformDataModel> Channels
        {
            get => (IEnumerable<WaveformDataModel>)GetValue(ChannelsProperty);
            set => SetValue(ChannelsProperty, value);
        }

        public int CanvanWidth
        {
            get => (int)Width;
            set => Width = value;
        }

        public SharedPillStatus SharedPillStatus { get; set; }

        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        public Waveform()
        {
            Height = 24;
        }

        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (ActualWidth > 0)
            {
                PositionChanged?.Invoke(this, new PositionChangedEventArgs((float)(e.GetPosition(this).X / ActualWidth)));
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // A transparent background makes the whole area take clicks.
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            var channel = Channels?.FirstOrDefault();
            if (channel?.Data == null || channel.Data.Length < 2)
            {
                return;
            }
            int points = channel.Data.Length / 2;
            double step = ActualWidth / points;
            double middle = ActualHeight / 2;
            var played = new Pen(Brushes.SteelBlue, Math.Max(1, step / 2));
            var rest = new Pen(Brushes.LightSteelBlue, Math.Max(1, step / 2));
            for (int i = 0; i < points; i++)
            {
                double x = (i + 0.5) * step;
                var pen = (double)i / points < channel.PositionInPerc ? played : rest;
                drawingContext.DrawLine(pen,
                    new Point(x, middle - Math.Min(1, channel.Data[i]) * middle),
                    new Point(x, middle - Math.Max(-1, channel.Data[points + i]) * middle));
            }
        }
    }
}
