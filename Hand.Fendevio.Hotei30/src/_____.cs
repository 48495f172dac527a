/*
 * Declares shared types: an enum of conversion kinds with fixed integer values, a delegate that
 * returns an index, five interfaces exposing differently typed toolbar selectors, and a struct of
 * lists.
 */
using System.Collections.Generic;

namespace Hand.Fendevio.Hotei30 {
    /// <summary>変換種別</summary>
    public enum ConvertType : int {
        /// <summary>
        /// Values are set explicitly, so casts to and from int stay stable even if members are
        /// reordered.
        /// </summary>
        変換 = 0,
        繰越 = 1,
        旧繰越 = 2,
        訂正 = 3,
    }

    /// <summary>現在のインデックスを取得する</summary>
    public delegate int GetCurrentIndex();

    /// <summary>
    /// All five interfaces use the same property name, so a class implementing several needs
    /// explicit implementations.
    /// </summary>
    public interface IHoteiGamen1 {
        ToolBarDataSelect1 ToolBarDataSelect { get; }
    }

    public interface IHoteiGamen2 {
        ToolBarDataSelect3 ToolBarDataSelect { get; }
    }

    public interface IHoteiGamen3 {
        ToolBarDataSelect7 ToolBarDataSelect { get; }
    }

    public interface IHoteiGamen4 {
        ToolBarDataSelect2 ToolBarDataSelect { get; }
    }

    public interface IHoteiGamen5 {
        ToolBarDataSelect9 ToolBarDataSelect { get; }
    }

    /// <summary>
    /// As a struct holding list references, copies share the same lists, and every field is null
    /// until assigned.
    /// </summary>
    public struct RangeDataA5 {
        public List<int> VIEWIDX;
        public List<string> Name;
        public List<string> Teisyutu;
        public List<string> IdoZeimu;
        public List<string> eLTAX;
        public List<string> IdoSityo;
        public List<bool> IsSelectSITYO;
        public List<bool> IsDefaultSelectSITYO;
        public List<bool> IsSelectZEIMU;
        public List<bool> IsDefaultSelectZEIMU;
        public List<bool> IsSelectJUKYU;
        public List<bool> IsDefaultSelectJUKYU;
    }
}
