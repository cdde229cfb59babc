/*
 * Turns strings into hash results, writes a license source's bytes to a file, and assembles
 * descriptions from up to four helper values chosen by boolean flags. Each hashing method converts
 * the string to bytes through Holder05 using a value from Holder131, then passes an algorithm and
 * those bytes to Holder78. The four hashing methods differ only in an extra step on the bytes
 * before hashing or in how the hash is returned. The four description builders share one pattern:
 * the first selected value starts the result, and each later value is joined after a resource
 * separator.
 */
using System.IO;
using System.Security.Cryptography;

namespace SystemInfo {
  internal sealed partial class CryptoDispatcher {
    /// <summary>
    /// The hash bytes come from Holder78 and are turned into the returned string by
    /// InvokeInflateToString; the string-to-bytes step and the algorithm choice match the other
    /// hashing methods.
    /// </summary>
    public static string ComputeHashString(string value) {
      byte[] data = Holder05.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), value, Holder05.Instance);
      HashAlgorithm algorithm = null;
      // The bare catch handles any exception from constructing the SHA-256 provider, so the method
      // falls back to the algorithm that Holder133 supplies instead of failing.
      try {
        algorithm = new SHA256CryptoServiceProvider();
      } catch {
        algorithm = Holder133.dtwh8Fb7o(Holder133.Instance);
      }
      byte[] hash = Holder78.dtwh8Fb7o(algorithm, data, Holder78.Cerr36cfPl);
      return (string)InvokeInflateToString(hash);
    }

    /// <summary>
    /// Follows the same steps as ComputeHashString but returns the raw bytes from Holder78 without
    /// converting them to a string.
    /// </summary>
    public static byte[] ComputeHashBytes(string value) {
      byte[] data = Holder05.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), value, Holder05.Instance);
      HashAlgorithm algorithm = null;
      try {
        algorithm = new SHA256CryptoServiceProvider();
      } catch {
        algorithm = Holder133.dtwh8Fb7o(Holder133.Instance);
      }
      return Holder78.dtwh8Fb7o(algorithm, data, Holder78.Cerr36cfPl);
    }

    public static byte[] ComputeHashBytesDeferred(string value) {
      byte[] data = Holder05.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), value, Holder05.Instance);
      // Passing data to Holder72 before hashing is the only step that sets this method apart from
      // ComputeHashBytes; the call's return value, if it has one, is not used.
      Holder72.dtwh8Fb7o(data, Holder72.Instance);
      HashAlgorithm algorithm = null;
      try {
        algorithm = new SHA256CryptoServiceProvider();
      } catch {
        algorithm = Holder133.dtwh8Fb7o(Holder133.Instance);
      }
      return Holder78.dtwh8Fb7o(algorithm, data, Holder78.Cerr36cfPl);
    }

    public static string ComputeHashBase64(string value) {
      byte[] data = Holder05.dtwh8Fb7o(Holder131.dtwh8Fb7o(Holder131.InstanceA), value, Holder05.Instance);
      HashAlgorithm algorithm = null;
      try {
        algorithm = new SHA256CryptoServiceProvider();
      } catch {
        algorithm = Holder133.dtwh8Fb7o(Holder133.Instance);
      }
      byte[] hash = Holder78.dtwh8Fb7o(algorithm, data, Holder78.Cerr36cfPl);
      // Holder64 turns the hash bytes into the returned string, which is the only difference from
      // ComputeHashString.
      return Holder64.dtwh8Fb7o(hash, Holder64.Instance);
    }

    public static void SaveToFile(string path) {
      // The bytes to write come from a new LicenseSource instance passed through
      // InvokeConvertEntry.
      LicenseSource source = (LicenseSource)InvokeCreateInstance();
      byte[] content = (byte[])InvokeConvertEntry(source);
      // FileMode.Create replaces any existing file at path, so earlier content does not survive a
      // second save.
      FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
      try {
        // The whole array is written, from offset 0 through content.Length bytes.
        Holder145.dtwh8Fb7o(stream, content, 0, content.Length, Holder145.aVlrmySkIY);
      } finally {
        // Because this call sits in finally, the stream is always handed to Holder135, even when
        // the write throws.
        Holder135.dtwh8Fb7o(stream, Holder135.InstanceB);
      }
    }

    /// <summary>
    /// The network address, if selected, seeds the result; the session, configured and WMI values
    /// follow in that fixed order.
    /// </summary>
    internal static string BuildFullDescription(bool includeNetworkAddress, bool includeSession, bool includeConfigured, bool includeWmi) {
      string result = "";
      // The first part is assigned rather than joined, so no separator comes before it.
      if (includeNetworkAddress) {
        result = ReadNetworkAddress();
      }
      if (includeSession) {
        // The separator from resource 882 is joined only when Holder104 reports a value above zero
        // for the current result; an empty or unselected start therefore only gets parts added,
        // not a leading separator.
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetSessionHandle(), Holder130.InstanceA);
      }
      if (includeConfigured) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, ReadFourthConfiguredValue(), Holder130.InstanceA);
      }
      if (includeWmi) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, ReadFirstWmiValue(), Holder130.InstanceA);
      }
      return result;
    }

    /// <summary>
    /// Uses the same join pattern, seeded by LoadFallbackValue2, then session, provider and counter
    /// values in that order.
    /// </summary>
    internal static string BuildShortDescription(bool includeFallback, bool includeSession, bool includeProvider, bool includeCounter) {
      string result = "";
      if (includeFallback) {
        result = LoadFallbackValue2();
      }
      if (includeSession) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetSessionHandle(), Holder130.InstanceA);
      }
      if (includeProvider) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetProviderHandle(), Holder130.InstanceA);
      }
      if (includeCounter) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetCounterHandle(), Holder130.InstanceA);
      }
      return result;
    }

    /// <summary>
    /// Uses the same join pattern, seeded by the cursor value, then stream, buffer and queue
    /// values.
    /// </summary>
    internal static string BuildLongDescription(bool includeCursor, bool includeStream, bool includeBuffer, bool includeQueue) {
      string result = "";
      if (includeCursor) {
        result = (string)GetCursorHandle();
      }
      if (includeStream) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          // The separator before the stream value comes from AlgorithmProvider.Base64Codec with
          // argument 882, not from GetResourceObject as for the other parts.
          result = Holder130.dtwh8Fb7o(result, AlgorithmProvider.Base64Codec.L3hoFlcqP6(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetStreamHandle(), Holder130.InstanceA);
      }
      if (includeBuffer) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetBufferHandle(), Holder130.InstanceA);
      }
      if (includeQueue) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetQueueHandle(), Holder130.InstanceA);
      }
      return result;
    }

    /// <summary>
    /// Matches BuildLongDescription for the cursor, stream and buffer parts, but ends with the
    /// token value instead of the queue value.
    /// </summary>
    internal static string BuildExtendedDescription(bool includeCursor, bool includeStream, bool includeBuffer, bool includeToken) {
      string result = "";
      if (includeCursor) {
        result = (string)GetCursorHandle();
      }
      if (includeStream) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetStreamHandle(), Holder130.InstanceA);
      }
      if (includeBuffer) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          // Here the buffer part's separator comes from AlgorithmProvider.Base64Codec with
          // argument 882, while the stream and token parts use GetResourceObject.
          result = Holder130.dtwh8Fb7o(result, AlgorithmProvider.Base64Codec.L3hoFlcqP6(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetBufferHandle(), Holder130.InstanceA);
      }
      if (includeToken) {
        if (Holder104.dtwh8Fb7o(result, Holder104.InstanceB) > 0) {
          result = Holder130.dtwh8Fb7o(result, (string)GetResourceObject(882), Holder130.InstanceA);
        }
        result = Holder130.dtwh8Fb7o(result, (string)GetTokenHandle(), Holder130.InstanceA);
      }
      return result;
    }
  }
}
