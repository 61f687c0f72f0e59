namespace LanneDex.LisansService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="LisansService.Service1Soap")]
    public interface Service1Soap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HelloWorld", ReplyAction="*")]
        LanneDex.LisansService.HelloWorldResponse HelloWorld(LanneDex.LisansService.HelloWorldRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuncelVersiyonTarihiGetir", ReplyAction="*")]
        LanneDex.LisansService.GuncelVersiyonTarihiGetirResponse GuncelVersiyonTarihiGetir(LanneDex.LisansService.GuncelVersiyonTarihiGetirRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OturumAc", ReplyAction="*")]
        LanneDex.LisansService.OturumAcResponse OturumAc(LanneDex.LisansService.OturumAcRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LisansLogYukle", ReplyAction="*")]
        LanneDex.LisansService.LisansLogYukleResponse LisansLogYukle(LanneDex.LisansService.LisansLogYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/NormalLogYukle", ReplyAction="*")]
        LanneDex.LisansService.NormalLogYukleResponse NormalLogYukle(LanneDex.LisansService.NormalLogYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LisansErpMusteriYukle", ReplyAction="*")]
        LanneDex.LisansService.LisansErpMusteriYukleResponse LisansErpMusteriYukle(LanneDex.LisansService.LisansErpMusteriYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LisansErpMusteriYukleV1", ReplyAction="*")]
        LanneDex.LisansService.LisansErpMusteriYukleV1Response LisansErpMusteriYukleV1(LanneDex.LisansService.LisansErpMusteriYukleV1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DemoKullanimErpMusteriYukle", ReplyAction="*")]
        LanneDex.LisansService.DemoKullanimErpMusteriYukleResponse DemoKullanimErpMusteriYukle(LanneDex.LisansService.DemoKullanimErpMusteriYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LisansOtomasyonSistemleriMusteriYukle", ReplyAction="*")]
        LanneDex.LisansService.LisansOtomasyonSistemleriMusteriYukleResponse LisansOtomasyonSistemleriMusteriYukle(LanneDex.LisansService.LisansOtomasyonSistemleriMusteriYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DemoKullanimOtomasyonSistemleriMusteriYukle", ReplyAction="*")]
        LanneDex.LisansService.DemoKullanimOtomasyonSistemleriMusteriYukleResponse DemoKullanimOtomasyonSistemleriMusteriYukle(LanneDex.LisansService.DemoKullanimOtomasyonSistemleriMusteriYukleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveYedek", ReplyAction="*")]
        LanneDex.LisansService.SaveYedekResponse SaveYedek(LanneDex.LisansService.SaveYedekRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSonYedekBoyutu", ReplyAction="*")]
        LanneDex.LisansService.GetSonYedekBoyutuResponse GetSonYedekBoyutu(LanneDex.LisansService.GetSonYedekBoyutuRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSonYedek", ReplyAction="*")]
        LanneDex.LisansService.GetSonYedekResponse GetSonYedek(LanneDex.LisansService.GetSonYedekRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadSosResim", ReplyAction="*")]
        LanneDex.LisansService.UploadSosResimResponse UploadSosResim(LanneDex.LisansService.UploadSosResimRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveMutabakat", ReplyAction="*")]
        LanneDex.LisansService.SaveMutabakatResponse SaveMutabakat(LanneDex.LisansService.SaveMutabakatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SaveMutabakatYeni", ReplyAction="*")]
        LanneDex.LisansService.SaveMutabakatYeniResponse SaveMutabakatYeni(LanneDex.LisansService.SaveMutabakatYeniRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MutabakatTekrarMailGonder", ReplyAction="*")]
        LanneDex.LisansService.MutabakatTekrarMailGonderResponse MutabakatTekrarMailGonder(LanneDex.LisansService.MutabakatTekrarMailGonderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMutabakat", ReplyAction="*")]
        LanneDex.LisansService.GetMutabakatResponse GetMutabakat(LanneDex.LisansService.GetMutabakatRequest request);
    }
}
