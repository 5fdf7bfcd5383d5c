/*
 * Lists the IEEE symbols numbered 0 to 36 with no gaps. eNoSymbol at 0 is the default, so an unset
 * field holds eNoSymbol. Each value is written out, so the order of the lines does not decide the
 * numbers.
 */
namespace SCH
{
public enum TIeeeSymbol
{
eNoSymbol = 0,
eDot = 1,
eRightLeftSignalFlow = 2,
eClock = 3,
eActiveLowInput = 4,
eAnalogSignalIn = 5,
eNotLogicConnection = 6,
eShiftRight = 7,
ePostPonedOutput = 8,
eOpenCollector = 9,
eHiz = 10,
eHighCurrent = 11,
ePulse = 12,
eSchmitt = 13,
eDelay = 14,
eGroupLine = 15,
eGroupBin = 16,
eActiveLowOutput = 17,
ePiSymbol = 18,
eGreaterEqual = 19,
eLessEqual = 20,
eSigma = 21,
eOpenCollectorPullUp = 22,
eOpenEmitter = 23,
eOpenEmitterPullUp = 24,
eDigitalSignalIn = 25,
eAnd = 26,
eInvertor = 27,
eOr = 28,
eXor = 29,
eShiftLeft = 30,
eInputOutput = 31,
eOpenCircuitOutput = 32,
eLeftRightSignalFlow = 33,
eBidirectionalSignalFlow = 34,
eInternalPullUp = 35,
eInternalPullDown = 36,
}
}
