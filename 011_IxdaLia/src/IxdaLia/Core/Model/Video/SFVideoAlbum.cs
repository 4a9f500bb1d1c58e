/*
 * Declares a video album type that adds no members, using SFAlbum's behavior unchanged.
 */
using IxdaLia.Core.Model.File;

namespace IxdaLia.Core.Model.Video {
    public class SFVideoAlbum : SFAlbum {
    }
}
