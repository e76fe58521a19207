/*
 * Reads timing, distance and count figures from a native library, with each public getter passing
 * one NativeMethods call of matching name straight through and returning its result. Initialize
 * calls valbeza_Init, and Finished clears the IsProcessing flag that Initialize set. The getters
 * neither check that flag nor call Initialize themselves, so callers decide the order of
 * initialisation and reads. The class keeps no state of its own beyond that flag.
 */
using System;

namespace PriraTro
{
    public class VALBEZA
    {
        /// <summary>
        /// Set to true by Initialize and to false by Finished; it is private, so only this class
        /// can see it.
        /// </summary>
        bool IsProcessing;
        public String GetVersion()
        {
            // This is a fixed string in managed code rather than a value read from the native
            // library, so it stays the same whatever native build is loaded.
            return "0.01";
        }

        /// <summary>
        /// The flag is set before the native init call, so if valbeza_Init throws, IsProcessing stays
        /// true.
        /// </summary>
        public void Initialize()
        {
            IsProcessing = true;
            NativeMethods.valbeza_Init();
        }

        /// <summary>
        /// Only resets IsProcessing and makes no native call, so this method does not touch any
        /// state that valbeza_Init set up on the native side.
        /// </summary>
        public void Finished()
        {
            IsProcessing = false;
        } 

        public float GetTotalTimeInSeconds()
        {
            // Each time getter returns the native float as it is, with no caching, checks or unit
            // conversion; the units in seconds are the ones the native names carry.
            return NativeMethods.valbeza_GetTotalTimeInSeconds();
        }

        public float GetTotalTimeInSecondsV0()
        {
            return NativeMethods.valbeza_GetTotalTimeInSecondsV0();
        }

        public float GetPrintingTimeInSeconds()
        {
            return NativeMethods.valbeza_GetPrintingTimeInSeconds();
        }

        public float GetNonPrintingTimeInSeconds()
        {
            return NativeMethods.valbeza_GetNonPrintingTimeInSeconds();
        }

        public float GetTotalTimeInSecondsV1()
        {
            return NativeMethods.valbeza_GetTotalTimeInSecondsV1();
        }

        public float GetAccelTimeInSeconds()
        {
            return NativeMethods.valbeza_GetAccelTimeInSeconds();
        }

        public float GetCruiseTimeInSeconds()
        {
            return NativeMethods.valbeza_GetCruiseTimeInSeconds();
        }

        public float GetDecelTimeInSeconds()
        {
            return NativeMethods.valbeza_GetDecelTimeInSeconds();
        }

        public float GetAddOnTimeInSeconds()
        {
            return NativeMethods.valbeza_GetAddOnTimeInSeconds();
        }

        public float GetPrimeTimeInSeconds()
        {
            return NativeMethods.valbeza_GetPrimeTimeInSeconds();
        }

        public float GetUnprimeTimeInSeconds()
        {
            return NativeMethods.valbeza_GetUnprimeTimeInSeconds();
        }

        public float GetStartQTimeInSeconds()
        {
            return NativeMethods.valbeza_GetStartQTimeInSeconds();
        }

        


        public float GetTotalDistanceInMm()
        {
            // The distance getters also pass the native float straight through, and the V0 and V1
            // variants each call their own native function.
            return NativeMethods.valbeza_GetTotalDistanceInMm();
        }

        public float GetTotalDistanceInMmV0()
        {
            return NativeMethods.valbeza_GetTotalDistanceInMmV0();
        }

        public float GetPrintingDistanceInMm()
        {
            return NativeMethods.valbeza_GetPrintingDistanceInMm();
        }

        public float GetNonPrintingDistanceInMm()
        {
            return NativeMethods.valbeza_GetNonPrintingDistanceInMm();
        }

        public float GetTotalDistanceInMmV1()
        {
            return NativeMethods.valbeza_GetTotalDistanceInMmV1();
        }

        public float GetAccelDistanceInMm()
        {
            return NativeMethods.valbeza_GetAccelDistanceInMm();
        }

        public float GetCruiseDistanceInMm()
        {
            return NativeMethods.valbeza_GetCruiseDistanceInMm();
        }

        public float GetDecelDistanceInMm()
        {
            return NativeMethods.valbeza_GetDecelDistanceInMm();
        }


        
        /// <summary>
        /// Counts come back as float, so a caller that needs a whole number must convert it, for
        /// example by rounding 12.0f to 12.
        /// </summary>
        public float GetNumberOfUnprimes()
        {
            return NativeMethods.valbeza_GetNumberOfUnprimes();
        }

        public float GetNumberOfPrimes()
        {
            return NativeMethods.valbeza_GetNumberOfPrimes();
        }


        public float GetNumberOfAvoidedPairs()
        {
            return NativeMethods.valbeza_GetNumberOfAvoidedPairs();
        }

        public float GetNumberOfMoves()
        {
            return NativeMethods.valbeza_GetNumberOfMoves();
        }

        public float GetNumberOfCommands()
        {
            return NativeMethods.valbeza_GetNumberOfCommands();
        }

        /// <summary>
        /// This is forwarded unchanged to its own native function, separate from the printing time
        /// that GetPrintingTimeInSeconds returns.
        /// </summary>
        public float GetPrintingMagicTimeInSeconds()
        {
            return NativeMethods.valbeza_GetPrintingMagicTimeInSeconds();
        }

        public float GetNonPrintingMagicTimeInSeconds()
        {
            return NativeMethods.valbeza_GetNonPrintingMagicTimeInSeconds();
        }

    }
}
