namespace EvteTo.Vsan.Views
{
   //// CryptoManagerHostKeyManagementType enum
   // Code generator version: 0

   public enum CryptoManagerHostKeyManagementType
   {
      unknown, @internal, external,
}
}
