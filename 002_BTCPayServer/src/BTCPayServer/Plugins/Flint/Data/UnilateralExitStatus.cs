/*
 * The stages of a unilateral exit, from ready to completed or failed.
 */
namespace BTCPayServer.Plugins.Flint.Data;

public enum UnilateralExitStatus { Ready, Broadcasting, Completed, Failed }
