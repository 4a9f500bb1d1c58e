/*
 * Converts Color and DeleteStatus enum values to and from integer codes, with each encoder paired
 * with a decoder that reverses it for known values. Decoders take a long and fall back to a
 * default on unknown codes.
 */
using IxdaLia.Infrastructure.Cloud;
using IxdaLia.Infrastructure.Network;
using Valvodex.Cloud.Ideapills;

namespace IxdaLia.IdeaPills.Cloud {
    class CloudCoding {
        /// <summary>
        /// Red through Green map to 1 through 5; any other value falls back to 3, Blue's code, so
        /// decoding it gives Blue.
        /// </summary>
        public static int enumColorToInt(Color c) {
            if (c == Color.Red) {
                return 1;
            } else if (c == Color.Orange) {
                return 2;
            } else if (c == Color.Blue) {
                return 3;
            } else if (c == Color.Purple) {
                return 4;
            } else if (c == Color.Green) {
                return 5;
            } else
                return 3;
        }

        /// <summary>
        /// Unknown codes such as 0 or 6 also decode to Blue, matching the encoder's fallback.
        /// </summary>
        public static Color enumColorFromInt(long c) {
            if (c == 1L) {
                return Color.Red;
            } else if (c == 2L) {
                return Color.Orange;
            } else if (c == 3L) {
                return Color.Blue;
            } else if (c == 4L) {
                return Color.Purple;
            } else if (c == 5L) {
                return Color.Green;
            } else
                return Color.Blue;
        }

        /// <summary>
        /// Any other value, including StatusNotDefined, encodes as 0.
        /// </summary>
        public static int enumDelStatusToInt(DeleteStatus c) {
            if (c == DeleteStatus.StatusNormal) {
                return 0;
            } else if (c == DeleteStatus.StatusMarkDeleted) {
                return 1;
            } else if (c == DeleteStatus.StatusPermanentDeleted) {
                return 2;
            } else
                return 0;
        }

        /// <summary>
        /// Unknown codes give StatusNotDefined, not StatusNormal, so StatusNotDefined encoded and
        /// then decoded comes back as StatusNormal.
        /// </summary>
        public static DeleteStatus enumDelStatusFromInt(long c) {
            if (c == 0L) {
                return DeleteStatus.StatusNormal;
            } else if (c == 1L) {
                return DeleteStatus.StatusMarkDeleted;
            } else if (c == 2L) {
                return DeleteStatus.StatusPermanentDeleted;
            } else
                return DeleteStatus.StatusNotDefined;
        }

    }
}
