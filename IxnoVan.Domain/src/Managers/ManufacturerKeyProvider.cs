/*
 * Produces the manufacturer key by decrypting an encrypted key chosen for the current server
 * environment. The constructor only stores its collaborators and rejects nulls, so Key stays unset
 * until ProvideAsync runs. ProvideAsync selects the encrypted value by the environment's string
 * form. It then decrypts that value through the text encryption utility, using the AES, RFC 2898
 * and SHA-256 crypto helpers and the barn log. The result is stored in Key.
 */
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.Encryption;
using Taldara.Components.Utilities;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;

namespace IxnoVan.Domain.Managers
{
    public class ManufacturerKeyProvider : IManufacturerKeyProvider
    {
        private readonly IManufacturerKeySelector _manufacturerKeySelector;
        private readonly ITextEncryptionUtil _textEncryptionUtil;
        private readonly IAESCrypto _aesCrypto;
        private readonly IRFC2898Crypto _rfc2898Crypto;
        private readonly ISHA256Crypto _sha256Crypto;
        private readonly IManufacturerBarnLog _manufacturerBarnLog;
        private readonly IServerEnvironmentSetter _serverEnvironmentSetter;

        public ManufacturerKeyProvider(
            IManufacturerKeySelector manufacturerKeySelector,
            ITextEncryptionUtil textEncryptionUtil,
            IAESCrypto aesCrypto,
            IRFC2898Crypto rfc2898Crypto,
            ISHA256Crypto sha256Crypto,
            IManufacturerBarnLog manufacturerBarnLog, 
            IServerEnvironmentSetter serverEnvironmentSetter
        )
        {
            _manufacturerKeySelector = manufacturerKeySelector ?? throw new System.ArgumentNullException(nameof(manufacturerKeySelector));
            _textEncryptionUtil = textEncryptionUtil ?? throw new System.ArgumentNullException(nameof(textEncryptionUtil));
            _aesCrypto = aesCrypto ?? throw new System.ArgumentNullException(nameof(aesCrypto));
            _rfc2898Crypto = rfc2898Crypto ?? throw new System.ArgumentNullException(nameof(rfc2898Crypto));
            _sha256Crypto = sha256Crypto ?? throw new System.ArgumentNullException(nameof(sha256Crypto));
            _manufacturerBarnLog = manufacturerBarnLog ?? throw new System.ArgumentNullException(nameof(manufacturerBarnLog));
            _serverEnvironmentSetter = serverEnvironmentSetter ?? throw new System.ArgumentNullException(nameof(serverEnvironmentSetter));
        }

        /// <summary>
        /// The public setter means the value can be replaced from outside, and each ProvideAsync
        /// call overwrites it.
        /// </summary>
        public virtual string Key { get; set; }


        public virtual async Task<IManufacturerKeyProvider> ProvideAsync()
        {
            // The selector gets the environment as a string and returns the encrypted key through
            // the out argument.
            _manufacturerKeySelector.SelectEncryptedManufacturerKey(_serverEnvironmentSetter.Environment.ToString(), out var encryptedKey);
            Key = _textEncryptionUtil.DecryptText(encryptedKey, _aesCrypto, _rfc2898Crypto, _sha256Crypto, _manufacturerBarnLog);

            // No awaited work happens before this, so the returned task is already complete.
            // Returning the provider itself lets callers read Key straight from the awaited
            // result.
            return await Task.FromResult(this);
        }
    }
}
