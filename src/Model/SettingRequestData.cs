/*
 * Carries one setting request's parameters: mode, layout, target level and target IDs, and the
 * selection level and IDs. The properties are plain storage except TargetIDNum, which derives a
 * count from the layout, the target level and the ID lists. FormatSettingRequestMessage builds one
 * of these per small level, with Function mode, TAB layout and target level 2, and leaves both ID
 * lists null.
 */
using System;
using System.Collections.Generic;
using Dradevio.Consoles.Domains.Datas.SystemConfigDomain;

namespace Dradevio.Consoles.Domains.Extenders.RestoreDomainExtender.Model
{
    public class SettingRequestData : ISettingRequestData
    {
        private SettingMode _settingMode;
        private LayoutType _layoutType;
        private Int32 _targetLevel;
        private ITargetLevelID _targetLevelID;
        /// <summary>
        /// The two ID lists are read only by TargetIDNum, and only when the layout is FLAT.
        /// </summary>
        private List<uint> _listLargeLevelID;
        private List<IMiddleLevelID> _listMiddleLevelID;
        private SelectLevel _selectLevel;
        private ISelectLevelID _selectLevelID;


        public List<uint> LargeLevelID
        {
            get
            {
                return _listLargeLevelID;
            }
            set
            {
                _listLargeLevelID = value;
            }
        }
        public LayoutType LayoutType
        {
            get
            {
                return _layoutType;
            }
            set
            {
                _layoutType = value;
            }
        }
        public List<IMiddleLevelID> MiddleLevelID
        {
            get
            {
                return _listMiddleLevelID;
            }
            set
            {
                _listMiddleLevelID = value;
            }
        }
        public SelectLevel SelectLevel
        {
            get
            {
                return _selectLevel;
            }
            set
            {
                _selectLevel = value;
            }
        }
        public ISelectLevelID SelectLevelID
        {
            get
            {
                return _selectLevelID;
            }
            set
            {
                _selectLevelID = value;
            }
        }
        public SettingMode SettingMode
        {
            get
            {
                return _settingMode;
            }
            set
            {
                _settingMode = value;
            }
        }
        public Int32 TargetIDNum
        {
            get
            {
                // With FLAT layout, target level 1 counts the large-level IDs and level 2 counts
                // the middle-level IDs; any other combination, including TAB, gives 0. For
                // example, FLAT at level 2 with three middle IDs returns 3. Each FLAT branch reads
                // its list, so that list must be set before the branch is reached.
                if ( (_layoutType == LayoutType.FLAT) && (_targetLevel == 1) )
                    return _listLargeLevelID.Count;
                else if ( (_layoutType == LayoutType.FLAT) && (_targetLevel == 2) )
                    return _listMiddleLevelID.Count;
                else
                    return 0;
            }
        }
        public Int32 TargetLevel
        {
            get
            {
                return _targetLevel;
            }
            set
            {
                _targetLevel = value;
            }
        }
        public ITargetLevelID TargetLevelID
        {
            get
            {
                return _targetLevelID;
            }
            set
            {
                _targetLevelID = value;
            }
        }
    }
}
