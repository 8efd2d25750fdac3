/*
 * Only the first member has an explicit value. The others follow implicitly, growing by 4 per
 * step, so value n means a side of 17 + 4n. For example, 1 is 21x21 and the last member, _177x177,
 * is 40.
 */
namespace SylaRix
{
    public enum QR_Size
    {
        _21x21_Auto = 1, //default
        _25x25,
        _29x29,
        _33x33,
        _37x37,
        _41x41,
        _45x45,
        _49x49,
        _53x53,
        _57x57,
        _61x61,
        _65x65,
        _69x69,
        _73x73,
        _77x77,
        _81x81,
        _85x85,
        _89x89,
        _93x93,
        _97x97,
        _101x101,
        _105x105,
        _109x109,
        _113x113,
        _117x117,
        _121x121,
        _125x125,
        _129x129,
        _133x133,
        _137x137,
        _141x141,
        _145x145,
        _149x149,
        _153x153,
        _157x157,
        _161x161,
        _165x165,
        _169x169,
        _173x173,
        _177x177
    }
}
