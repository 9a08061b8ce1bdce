// Stand-in for the Alipay SDK's configuration (com.alipay.demo.trade.config.AlipayConfig): the four settings an order is made with. Payments are not rebuilt.
namespace com.alipay.demo.trade.config
{
    public class AlipayConfig
    {
        public static string appid;
        public static string seller_id;
        public static string private_key_pem;
        public static string notify_url;
    }
}
