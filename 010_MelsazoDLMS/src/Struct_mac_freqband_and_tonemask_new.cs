/*
 * A frequency band byte with CEN-A and FCC tone masks held as strings.
 */
namespace Melsazo.DLMS
{
    public struct Struct_mac_freqband_and_tonemask_new
    {
        public byte mac_frequency_band_new;
        public string mac_tone_mask_cen_a_new;
        public string mac_tone_mask_fcc_new;
    }
}
