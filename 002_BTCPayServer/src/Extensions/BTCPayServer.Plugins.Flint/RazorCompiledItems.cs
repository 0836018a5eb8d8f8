// The views shipped already compiled carry only their class-level identity; MVC finds a compiled
// view through these assembly-level attributes, so each is listed here at its identity.
using Microsoft.AspNetCore.Razor.Hosting;

[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Spark_Deposit), "mvc.1.0.view", "/Views/Spark/Deposit.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Shared_Spark_StablecoinCheckout), "mvc.1.0.view", "/Views/Shared/Spark/StablecoinCheckout.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Shared_Spark_StablecoinInvoicePayments), "mvc.1.0.view", "/Views/Shared/Spark/StablecoinInvoicePayments.cshtml")]
