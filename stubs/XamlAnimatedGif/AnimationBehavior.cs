// Stand-in for the XamlAnimatedGif library (animated GIFs in a WPF Image), which is not served
// here. It holds only SetSourceStream: the GIF's frames are decoded and shown in turn, each for
// its own delay, repeating.
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace XamlAnimatedGif
{
    public static class AnimationBehavior
    {
        public static void SetSourceStream(Image image, Stream stream)
        {
            stream.Position = 0;
            GifBitmapDecoder decoder = new GifBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames { RepeatBehavior = RepeatBehavior.Forever };
            TimeSpan time = TimeSpan.Zero;
            foreach (BitmapFrame frame in decoder.Frames)
            {
                animation.KeyFrames.Add(new DiscreteObjectKeyFrame(frame, KeyTime.FromTimeSpan(time)));
                time += TimeSpan.FromMilliseconds(GetDelay(frame));
            }
            animation.Duration = time;
            image.Source = decoder.Frames[0];
            image.BeginAnimation(Image.SourceProperty, animation);
        }

        // The frame delay is held in hundredths of a second; a missing or zero delay shows for 100 ms.
        private static int GetDelay(BitmapFrame frame)
        {
            BitmapMetadata metadata = frame.Metadata as BitmapMetadata;
            object delay = metadata != null && metadata.ContainsQuery("/grctlext/Delay") ? metadata.GetQuery("/grctlext/Delay") : null;
            int hundredths = delay == null ? 0 : Convert.ToInt32(delay);
            return hundredths > 0 ? hundredths * 10 : 100;
        }
    }
}
