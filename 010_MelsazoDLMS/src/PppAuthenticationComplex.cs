/*
 * PPP authentication settings: a type tag plus one option struct each for PAP login and CHAP
 * algorithm.
 */
using System;

namespace Melsazo.DLMS
{
    public enum PppAuthenticationType
    {
        NoAuthentication = 0,
        PapLogin = 1,
        ChapAlgorithm = 2,
        EapParams = 3,
    }

    /// <summary>
    /// Both option structs sit side by side by value; Type tells a reader which one to use.
    /// </summary>
    internal struct PppAuthenticationComplex
    {
        /// <summary>
        /// Defaults to NoAuthentication, since that member is zero.
        /// </summary>
        internal PppAuthenticationType Type;
        internal PppAuthPapLogin PapLogin;
        internal PppAuthChapAlgorithm ChapAlgorithm;
    }

    internal struct PppAuthPapLogin
    {
        internal string UserName;
        internal string PapPassword;
    }

    internal struct PppAuthChapAlgorithm
    {
        internal string UserName;
        internal byte AlgorithmId;
    }

}
