/*
 * Plain holder for the large and middle level numbers of a request's target. The requests built in
 * this extender set the large level and leave the middle level at 0.
 */
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class TargetLevelID: ITargetLevelID
    {
        private uint _largeLevel;
        private uint _middleLevel;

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
    }
}
