// Stand-in for Plugin.SimpleAudioPlayer: there is no sound device here. The player reads the
// stream it is given and counts what it was asked to play.
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        double Volume { get; set; }
        bool Load(Stream audioStream);
        void Play();
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new StandInAudioPlayer();
    }

    public class StandInAudioPlayer : ISimpleAudioPlayer
    {
        public double Volume { get; set; }
        public long LoadedBytes { get; private set; }
        public int PlayCount { get; private set; }

        public bool Load(Stream audioStream)
        {
            if (audioStream == null)
            {
                LoadedBytes = 0;
                return false;
            }
            using (var memory = new MemoryStream())
            {
                audioStream.CopyTo(memory);
                LoadedBytes = memory.Length;
            }
            return LoadedBytes > 0;
        }

        public void Play()
        {
            if (LoadedBytes > 0)
            {
                PlayCount++;
            }
        }
    }
}
