/*
 * Single-letter office codes, each carrying its display name in a Description attribute that is
 * read through reflection rather than from the member name. The letters follow no alphabetical
 * order, so the implicit integer values come from declaration order alone and shift if a member is
 * inserted anywhere but the end.
 */
using System.ComponentModel;

namespace CORE.Library.Projects
{
    public enum OfficeLocation
    {
        [Description(@"Abu Dhabi (AE)")]
        A,

        [Description(@"Irvine (CA, US)")]
        G,

        [Description(@"Los Angeles (CA, US)")]
        S,

        [Description(@"San Francisco (CA, US)")]
        U,

        /// <summary>
        /// B and E carry the same description, so the text alone cannot tell these two apart.
        /// </summary>
        [Description(@"Hong Kong or Shanghai (CN)")]
        B,
        
        [Description(@"Hong Kong or Shanghai (CN)")]
        E,
        
        [Description(@"Denver (CO, US)")]
        O,
        
        [Description(@"Washington (DC, US)")]
        M,

        [Description(@"Fort Lauderdale (FL, US)")]
        K,

        [Description(@"Chicago (IL, US)")]
        C,

        [Description(@"Mumbai (IN)")]
        I,

        [Description(@"Boston (MA, US)")]
        Q,
        
        [Description(@"Portland (ME, US)")]
        P,

        [Description(@"Kansas City (MO, US)")]
        T,
        
        [Description(@"Newark (NJ, US)")]
        F,
        
        [Description(@"Philadelphia (PA, US)")]
        L,
        
        [Description(@"Ho Chi Minh City (VN)")]
        H,
        
        [Description(@"Dallas (TX, US)")]
        D,
        
        [Description(@"Sao Paulo (BR)")]
        J,
        
        [Description(@"London (UK)")]
        Y,
        
        [Description(@"Moscow (RU)")]
        R,
        
        [Description(@"New York (US)")]
        N,
        
        /// <summary>
        /// Undefined office; as the last of 23 members its implicit integer value is 22.
        /// </summary>
        [Description(@"Undefined")]
        X,
    }
}
