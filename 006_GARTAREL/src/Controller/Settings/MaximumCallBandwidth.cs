/*
 * Bandwidth caps whose underlying value equals the rate in kbps. For example,
 * (int)MaximumCallBandwidth.b1536kbps yields 1536, so the values can be used as numbers directly.
 */
namespace GARTAREL.Controller.Settings
{
    public enum MaximumCallBandwidth
    {
        b128kbps = 128,
        b192kbps = 192,
        b256kbps = 256,
        b320kbps = 320,
        b384kbps = 384,
        b512kbps = 512,
        b768kbps = 768,
        b1024kbps = 1024,
        b1152kbps = 1152,
        b1536kbps = 1536,
        b1700kbps = 1700,
        b2048kbps = 2048,
        b3072kbps = 3072,   // 3M
        b4096kbps = 4096,   // 4M
        b5120kbps = 5120,   // 5M
        b10240kbps = 10240  // 10M
    }
}
