using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
    /// <summary>
    /// Represent the information of a repository volume
    /// </summary>
    public class VolumeInfo
    {
        private readonly string _id;
        private readonly string _name;
        private readonly string _path;

        /// <summary>
        /// Create the volume info from the mirage service type
        /// </summary>
        /// <param name="volume">The volume service object from mirage server</param>
        public VolumeInfo(VolumeDetails volume)
        {
            // A null volume leaves all three properties null instead of throwing.
            if (volume != null)
            {
                // A null Id is kept as null; otherwise it is rendered as "volume-<id>", matching
                // the tag GetId expects back.
                _id = volume.Id == null ? null : IdParser.GetIdString(volume.Id, "volume");
                _name = volume.Name;
                _path = volume.Path;
            }
        }

        /// <summary>
        /// Get the Id of the volume
        /// </summary>
        public string Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Get the name of the volume
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Get the path of the volume
        /// </summary>
        public string Path
        {
            get { return _path; }
        }
    }
}
