/*
 * Reports a feature record whose FOID/AGEN differs from the DSID/AGEN of the base dataset. The
 * four text properties all build the same sentence from FRID and RealAgen.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.EmptyRef
{
   internal class FoidAgenDoesntMatchBase : EmptyBaseError
   {
      public override string PdfNo
      {
         get { return "FoidAgenDoesntMatchBase"; }
      }

      public override string Descripton
      {
         // Reads FRID and FRID.FOID on each call, so both must hold the record before any text is
         // requested. The cast to int prints RCNM as a number, for example 100 for a feature
         // record.
         get { return $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. " + $"The value of FOID/AGEN, {FRID.FOID.AGEN}, doesn't match the value of DSID/AGEN of the base dataset, {RealAgen}."; }
      }

      public override string Message
      {
         get { return $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. " + $"The value of FOID/AGEN, {FRID.FOID.AGEN}, doesn't match the value of DSID/AGEN of the base dataset, {RealAgen}."; }
      }

      public override string XmlMessage
      {
         get { return $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. " + $"The value of FOID/AGEN, {FRID.FOID.AGEN}, doesn't match the value of DSID/AGEN of the base dataset, {RealAgen}."; }
      }

      public override string Solution
      {
         get { return $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. " + $"The value of FOID/AGEN, {FRID.FOID.AGEN}, doesn't match the value of DSID/AGEN of the base dataset, {RealAgen}."; }
      }

      public override Cat Cat
      {
         // Severity W, lighter than the C given to other data-model findings such as ImportError.
         get { return Cat.W; }
      }

      public override Category Category
      {
         get { return Category.DataModel; }
      }

      /// <summary>
      /// The caller fills this with the base dataset's agency code. It stays 0 until assigned, and
      /// the text then prints 0.
      /// </summary>
      public ushort RealAgen { get; set; }
   }
}
