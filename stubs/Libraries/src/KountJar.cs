// Stand-in for the Java side of the Kount device-collector jar (com.devicecollector.DeviceCollector and its
// ErrorCode enum), reached by the 003_ComDevicecollector binding through the JNI stand-in. collect(session) checks
// the merchant id, collector URL and session id it was given, calls the listener's onCollectorStart, then
// onCollectorSuccess, or onCollectorError with the code of the first bad value; the collection itself is recorded
// on the device log instead of being posted.
using System;
using Android.App;
using Android.StandIn;

namespace Libraries.Kount
{
    [JavaStandIn("com/devicecollector/DeviceCollector")]
    public sealed class DeviceCollector
    {
        const string ListenerSignature = "Lcom/devicecollector/DeviceCollector$ErrorCode;Ljava/lang/Exception;";

        string _merchantId;
        string _url;
        JavaRef _listener;

        public DeviceCollector(Activity activity) { }

        public void setMerchantId(string merchantId) { _merchantId = merchantId; }

        public void setCollectorUrl(string url) { _url = url; }

        public void setStatusListener(JavaRef listener) { _listener = listener; }

        public void collect(string sessionId)
        {
            _listener?.Call("onCollectorStart", "()V");
            var error = Check(sessionId);
            if (error != null)
            {
                Android.Util.Log.Warn("DeviceCollector", "collection failed: " + error.name());
                _listener?.Call("onCollectorError", "(" + ListenerSignature + ")V", error, null);
                return;
            }
            Android.Util.Log.Info("DeviceCollector", "collected session " + sessionId + " for merchant " + _merchantId + " to " + _url);
            _listener?.Call("onCollectorSuccess", "()V");
        }

        ErrorCode Check(string sessionId)
        {
            if (string.IsNullOrEmpty(_merchantId))
                return ErrorCode.INVALID_MERCHANT;
            if (string.IsNullOrEmpty(_url) || !Uri.TryCreate(_url, UriKind.Absolute, out var uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
                return ErrorCode.INVALID_URL;
            if (string.IsNullOrEmpty(sessionId))
                return ErrorCode.INVALID_SESSION;
            return null;
        }
    }

    [JavaStandIn("com/devicecollector/DeviceCollector$ErrorCode")]
    public sealed class ErrorCode
    {
        public static readonly ErrorCode INVALID_MERCHANT = new ErrorCode("INVALID_MERCHANT", 0);
        public static readonly ErrorCode INVALID_SESSION = new ErrorCode("INVALID_SESSION", 1);
        public static readonly ErrorCode INVALID_URL = new ErrorCode("INVALID_URL", 2);
        public static readonly ErrorCode MERCHANT_CANCELLED = new ErrorCode("MERCHANT_CANCELLED", 3);
        public static readonly ErrorCode NO_NETWORK = new ErrorCode("NO_NETWORK", 4);
        public static readonly ErrorCode RUNTIME_FAILURE = new ErrorCode("RUNTIME_FAILURE", 5);

        readonly string _name;
        readonly int _ordinal;

        ErrorCode(string name, int ordinal) { _name = name; _ordinal = ordinal; }

        public string name() => _name;

        public int ordinal() => _ordinal;

        public override string ToString() => _name;
    }
}
