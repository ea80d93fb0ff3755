/*
 * HTTP pipeline step that replaces every request body with an AES-GCM encrypted copy before
 * passing the request on. SendAsync reads the whole body into memory, swaps in the encrypted bytes
 * and adds the marker headers. Encrypt does the byte work, drawing a fresh random nonce on every
 * call. The key text is fixed per handler instance, and the receiving side needs the same text and
 * layout to decrypt.
 */
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using BRIVETIX.Shared.Security;

namespace App.Requests;

/// <summary>
/// İstek gövdesini şifreler: AES-GCM, anahtar metninin SHA-256 özetiyle. Gövde
/// <c>nonce (12) | etiket (16) | şifreli veri</c> olarak, <see cref="BrivetixRequestEncryptionConstants"/>
/// başlıkları ve içerik türüyle gider; asıl içerik türü başlıkta taşınır.
/// </summary>
public sealed class RequestEncryptionHandler : DelegatingHandler
{
    private readonly string _key;

    public RequestEncryptionHandler(string key)
    {
        _key = key;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Requests without a body pass through unchanged and get none of the encryption headers.
        if (request.Content != null)
        {
            var original = request.Content;
            var plain = await original.ReadAsByteArrayAsync(cancellationToken);
            var encrypted = new ByteArrayContent(Encrypt(_key, plain));
            encrypted.Headers.ContentType = new MediaTypeHeaderValue(BrivetixRequestEncryptionConstants.EncryptedContentType);
            request.Content = encrypted;
            request.Headers.Add(BrivetixRequestEncryptionConstants.EncryptedHeader, BrivetixRequestEncryptionConstants.HeaderEnabledValue);
            request.Headers.Add(BrivetixRequestEncryptionConstants.WindowsClientHeader, BrivetixRequestEncryptionConstants.HeaderEnabledValue);
            if (original.Headers.ContentType != null)
                request.Headers.Add(BrivetixRequestEncryptionConstants.OriginalContentTypeHeader, original.Headers.ContentType.ToString());
            // The original content is disposed only after its bytes and content type have been
            // copied, since the request no longer refers to it.
            original.Dispose();
        }

        return await base.SendAsync(request, cancellationToken);
    }

    public static byte[] Encrypt(string key, byte[] plain)
    {
        // The output is 28 bytes longer than the input, so 100 plain bytes give 128. The
        // ciphertext starts at offset 28.
        var data = new byte[12 + 16 + plain.Length];
        RandomNumberGenerator.Fill(data.AsSpan(0, 12));
        // SHA-256 yields a 32-byte key, so AES-256 is used; the 16 passed here is the tag size in
        // bytes.
        using var aes = new AesGcm(DeriveKey(key), 16);
        aes.Encrypt(data.AsSpan(0, 12), plain, data.AsSpan(28), data.AsSpan(12, 16));
        return data;
    }

    private static byte[] DeriveKey(string key) => SHA256.HashData(Encoding.UTF8.GetBytes(key));
}
