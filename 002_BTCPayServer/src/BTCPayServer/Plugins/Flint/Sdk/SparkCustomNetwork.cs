/*
 * Immutable records describe a caller-supplied Spark network: operator addresses with identity
 * keys and CA certificates, a threshold and coordinator identifier, an SSP service and an Esplora
 * URL.
 */
using System.Collections.Generic;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// Caller-supplied Spark network description.
/// </summary>
public sealed record SparkCustomNetworkOperator(
    uint Id,
    string Identifier,
    string Address,
    string IdentityPublicKey,
    string CaCertPem);

/// <summary>
/// SSP connection settings: a base URL, an identity key and a schema endpoint.
/// </summary>
public sealed record SparkCustomNetworkSsp(
    string BaseUrl,
    string IdentityPublicKey,
    string SchemaEndpoint);

public sealed record SparkCustomNetwork(
    string CoordinatorIdentifier,
    uint Threshold,
    IReadOnlyList<SparkCustomNetworkOperator> Operators,
    SparkCustomNetworkSsp Ssp,
    string EsploraUrl);
