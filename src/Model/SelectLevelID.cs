/*
 * Plain holder for the large, middle and small level numbers that select one item in a setting
 * request. FormatSettingRequestMessage fills all three from the hexadecimal IDs in the item list.
 */
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class SelectLevelID: ISelectLevelID
    {
        /// <summary>
        /// All three levels stay 0 until they are set.
        /// </summary>
        private uint _largeLevel;
        private uint _middleLevel;
        private uint _smallLevel;

        public uint LargeLevel
        {
            get
            {
                return _largeLevel;
            }
            set
            {
                _largeLevel = value;
            }
        }

        public uint MiddleLevel
        {
            get
            {
                return _middleLevel;
            }
            set
            {
                _middleLevel = value;
            }
        }

        public uint SmallLevel
        {
            get
            {
                return _smallLevel;
            }
            set
            {
                _smallLevel = value;
            }
        }
    }
}
