/*
 * Stores the options for one run as a mutable object: login strings, a phone format and phone
 * exclusion string, a flag for saving only records that have a phone, three min/max wait pairs,
 * and a URL filter string. Each public property passes straight through to a private backing
 * field. The fields carry DebuggerBrowsable Never, so debugger windows show only the properties
 * and not each value twice. The constructor is the only place defaults are set.
 */
namespace Obsalin
{
    using System.Diagnostics;


    /// <summary>
    /// Properties do no validation, change notification or locking, so any caller sharing an
    /// instance across threads or needing checked values must handle that itself.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// 格式
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string phoneFormat;

        /// <summary>
        /// 排除电话
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterPhoneInitial;

        /// <summary>
        /// 用户名
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string username;

        /// <summary>
        /// 密码
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string password;

        /// <summary>
        /// 仅保存有电话的
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSaveOnlyHasPhone;

        /// <summary>
        /// 列表等待时间最小
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMin;

        /// <summary>
        /// 列表等待时间最大
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalListMax;

        /// <summary>
        /// 下一页列表等待时间最小
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMin;

        /// <summary>
        /// 下一页列表等待时间最大
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalNextPageMax;

        /// <summary>
        /// 详情等待时间最小
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMin;

        /// <summary>
        /// 详情等待时间最大
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int intervalDetailMax;

        /// <summary>
        /// 需要过滤的URL
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string filterUrls;

        #region Majors

        /// <summary>
        /// 格式
        /// </summary>
        public string PhoneFormat
        {
            // After construction this holds whatever Module1.SERT returned for the constructor's
            // first call, not a literal written here.
            get => this.phoneFormat;
            set => this.phoneFormat = value;
        }

        /// <summary>
        /// 排除电话
        /// </summary>
        public string FilterPhoneInitial
        {
            get => this.filterPhoneInitial;
            // Any string, including null, is accepted as is.
            set => this.filterPhoneInitial = value;
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username
        {
            get => this.username;
            set => this.username = value;
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            // Hiding the backing field from the debugger does not hide this property, so the value
            // still shows when an instance is inspected.
            get => this.password;
            set => this.password = value;
        }

        /// <summary>
        /// 仅保存有电话的
        /// </summary>
        public bool IsSaveOnlyHasPhone
        {
            // Defaults to false, so records are kept whether or not they have a phone.
            get => this.isSaveOnlyHasPhone;
            set => this.isSaveOnlyHasPhone = value;
        }

        /// <summary>
        /// 列表等待时间最小
        /// </summary>
        public int IntervalListMin
        {
            // The min and max of each pair are never checked against each other, so setting min
            // above max is accepted here, and code that treats a pair as a range has to cope with
            // that.
            get => this.intervalListMin;
            set => this.intervalListMin = value;
        }

        /// <summary>
        /// 列表等待时间最大
        /// </summary>
        public int IntervalListMax
        {
            get => this.intervalListMax;
            set => this.intervalListMax = value;
        }

        /// <summary>
        /// 下一页列表等待时间最小
        /// </summary>
        public int IntervalNextPageMin
        {
            get => this.intervalNextPageMin;
            set => this.intervalNextPageMin = value;
        }

        /// <summary>
        /// 下一页列表等待时间最大
        /// </summary>
        public int IntervalNextPageMax
        {
            get => this.intervalNextPageMax;
            set => this.intervalNextPageMax = value;
        }

        /// <summary>
        /// 详情等待时间最小
        /// </summary>
        public int IntervalDetailMin
        {
            get => this.intervalDetailMin;
            set => this.intervalDetailMin = value;
        }

        /// <summary>
        /// 详情等待时间最大
        /// </summary>
        public int IntervalDetailMax
        {
            get => this.intervalDetailMax;
            set => this.intervalDetailMax = value;
        }

        /// <summary>
        /// 需要过滤的URL
        /// </summary>
        public string FilterUrls
        {
            get => this.filterUrls;
            set => this.filterUrls = value;
        }

        #endregion

        /// <summary>
        /// Sets every property, so a new instance starts with all three wait pairs filled in and
        /// with both login strings empty rather than null.
        /// </summary>
        public AppSettings()
        {
            this.Username = "";
            this.Password = "";
            // The string defaults come from Module1.SERT, which takes an integer as its second
            // argument, and the result is stored unchanged.
            this.PhoneFormat = global::Module1.SERT("", 1901640959);
            this.FilterPhoneInitial = global::Module1.SERT("욇욅욈욅욆", 1616234174);
            this.IsSaveOnlyHasPhone = false;
            // Each wait pair starts at 1 for min and 5 for max, so the defaults keep min no
            // greater than max.
            this.IntervalListMin = 1;
            this.IntervalListMax = 5;
            this.IntervalNextPageMin = 1;
            this.IntervalNextPageMax = 5;
            this.IntervalDetailMin = 1;
            this.IntervalDetailMax = 5;
            // The default URL filter is kept as one string, and nothing in this class splits it
            // into separate entries.
            this.FilterUrls = global::Module1.SERT("ﰾﰽﰱﱲﰲﰮﱱﰸﰽﰨﰽﱲﰲﰹﰨﰠﰿﰮﰵﰨﰹﰳﱲﰿﰳﰱﰠﰸﰳﰩﰾﰰﰹﰿﰰﰵﰿﰷﱲﰲﰹﰨﰠﰺﰽﰿﰹﰾﰳﰳﰷﱲﰲﰹﰨﰠﰺﰿﰻﱱﰽﰬﰵﱲﰹﰤﰬﰳﰲﰹﰽﱲﰿﰳﰱﰠﰻﰳﰳﰻﰰﰹﱱﰽﰲﰽﰰﰥﰨﰵﰿﰯﱲﰿﰳﰱﰠﰻﰳﰳﰻﰰﰹﰽﰸﰯﰹﰮﰪﰵﰿﰹﰯﱲﰿﰳﰱﰠﰻﰳﰳﰻﰰﰹﰯﰥﰲﰸﰵﰿﰽﰨﰵﰳﰲﱲﰿﰳﰱﰠﰻﰳﰳﰻﰰﰹﰩﰯﰹﰮﰿﰳﰲﰨﰹﰲﰨﱲﰿﰳﰱﰠﰻﰯﰨﰽﰨﰵﰿﱲﰿﰳﰱﰠﰱﰻﰵﰸﱲﰿﰳﰱﰠﰨﰵﰷﰨﰳﰷﱲﰿﰳﰱﰠﰨﰮﰽﰿﰷﰵﰲﰻﱲﰕﰲﰯﰨﰽﰻﰮﰽﰱﱱﰯﰨﱲﰿﰳﰱﰠﰫﰦﰮﰷﰨﱲﰿﰳﰱ", 2037513308);
        }
    }
}
