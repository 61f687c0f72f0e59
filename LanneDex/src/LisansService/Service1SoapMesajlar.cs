// The request and response messages of the licence web service contract (Service1Soap). Nothing calls the service;
// the messages carry no fields here, so no licence check can be answered through them.
namespace LanneDex.LisansService
{
    using System.ServiceModel;
    [MessageContract] public partial class HelloWorldRequest { }
    [MessageContract] public partial class HelloWorldResponse { }
    [MessageContract] public partial class GuncelVersiyonTarihiGetirRequest { }
    [MessageContract] public partial class GuncelVersiyonTarihiGetirResponse { }
    [MessageContract] public partial class OturumAcRequest { }
    [MessageContract] public partial class OturumAcResponse { }
    [MessageContract] public partial class LisansLogYukleRequest { }
    [MessageContract] public partial class LisansLogYukleResponse { }
    [MessageContract] public partial class NormalLogYukleRequest { }
    [MessageContract] public partial class NormalLogYukleResponse { }
    [MessageContract] public partial class LisansErpMusteriYukleRequest { }
    [MessageContract] public partial class LisansErpMusteriYukleResponse { }
    [MessageContract] public partial class LisansErpMusteriYukleV1Request { }
    [MessageContract] public partial class LisansErpMusteriYukleV1Response { }
    [MessageContract] public partial class DemoKullanimErpMusteriYukleRequest { }
    [MessageContract] public partial class DemoKullanimErpMusteriYukleResponse { }
    [MessageContract] public partial class LisansOtomasyonSistemleriMusteriYukleRequest { }
    [MessageContract] public partial class LisansOtomasyonSistemleriMusteriYukleResponse { }
    [MessageContract] public partial class DemoKullanimOtomasyonSistemleriMusteriYukleRequest { }
    [MessageContract] public partial class DemoKullanimOtomasyonSistemleriMusteriYukleResponse { }
    [MessageContract] public partial class SaveYedekRequest { }
    [MessageContract] public partial class SaveYedekResponse { }
    [MessageContract] public partial class GetSonYedekBoyutuRequest { }
    [MessageContract] public partial class GetSonYedekBoyutuResponse { }
    [MessageContract] public partial class GetSonYedekRequest { }
    [MessageContract] public partial class GetSonYedekResponse { }
    [MessageContract] public partial class UploadSosResimRequest { }
    [MessageContract] public partial class UploadSosResimResponse { }
    [MessageContract] public partial class SaveMutabakatRequest { }
    [MessageContract] public partial class SaveMutabakatResponse { }
    [MessageContract] public partial class SaveMutabakatYeniRequest { }
    [MessageContract] public partial class SaveMutabakatYeniResponse { }
    [MessageContract] public partial class MutabakatTekrarMailGonderRequest { }
    [MessageContract] public partial class MutabakatTekrarMailGonderResponse { }
    [MessageContract] public partial class GetMutabakatRequest { }
    [MessageContract] public partial class GetMutabakatResponse { }
}
