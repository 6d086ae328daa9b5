// Stand-in for the phone's native layer (TORVILOR.LBNative): the store's redeem-code check, which refuses every code.
namespace TORVILOR
{
    public partial class LBNative
    {
        /// <summary>Redeems a code with the store; the reward it grants, 0 when refused (always, here).</summary>
        public int UseRedeemCode(string code)
        {
            Print("UseRedeemCode " + code + " -> refused");
            return 0;
        }
    }
}
