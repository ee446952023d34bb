/*
 * Plain data holders for a payment flow: a credit card that can check itself, optional text and
 * date fields with a Required flag, simplified customer details, and reply records for loading and
 * building a pay source. Each constructor calls Clear, so a new instance holds empty strings
 * instead of nulls. Calling Clear again resets an instance for reuse. The two reply classes reset
 * to an "Error" response with code "2" and description "Unknown", so a reply nobody fills in reads
 * as a failure. Card checks gather messages in a cAPVerifyResult rather than throwing.
 */
using System;
using System.Web;
using SlimCD;


namespace DocumentSessionsLibrary
{
  // cAPCreditCard
  public class cAPCreditCard
  {
    public String Number;
    public String ExpMonth;
    public String ExpYear;

    public cAPCreditCard()
    {
      Clear();
    }

    public void Clear()
    {
      Number = "";
      ExpMonth = "";
      ExpYear = "";
    }

    /// <summary>
    /// Returns every problem found rather than stopping at the first, so one result can hold both a
    /// number message and an expiry message. An empty result means the card passed.
    /// </summary>
    public cAPVerifyResult Verify()
    {
      cAPVerifyResult result = new cAPVerifyResult();

      Validate validator = new Validate();

      // A blank number is reported as blank, and only a non-blank number goes through Validate's
      // card number check.
      if (String.IsNullOrWhiteSpace(this.Number) == true)
      {
        result.Add("The Credit Card Number Cannot Be Blank");
      }
      else if (validator.isValidCardNumber(Number) == false)
      {
        result.Add("The Credit Card Number Is Invalid");
      }

      // Expiry checks are chained. With both ExpMonth and ExpYear blank, only the month message
      // appears. The date check runs only when both are non-blank.
      if (String.IsNullOrWhiteSpace(this.ExpMonth) == true)
      {
        result.Add("The Expiration Month Cannot Be Blank");
      }
      else if (String.IsNullOrWhiteSpace(this.ExpYear) == true)
      {
        result.Add("The Expiration Year Cannot Be Blank");
      }
      else
      {
        // Both parts are converted to integers here because the date check takes numbers, while
        // the fields keep the text as entered.
        int expMonth = SlimCD.Utility.safe_str_to_int(this.ExpMonth, 0);
        int expYear = SlimCD.Utility.safe_str_to_int(this.ExpYear, 0);

        if (validator.isValidExpDate(expMonth, expYear) == false)
        {
          result.Add("The Expiration Date is Invalid");
        }
      }

      return result;
    }
  } // cAPCreditCard



  // cAPOptionalField
  public class cAPOptionalField
  {
    public bool Required;
    public string Value;

    public cAPOptionalField()
    {
      Clear();
    }

    public void Clear()
    {
      Required = false;
      Value = "";
    }
  } // cAPOptionalField



  public class cAPOptionalDateField
  {
    public bool Required;
    public string Month;
    public string Day;
    public string Year;

    public cAPOptionalDateField()
    {
      Clear();
    }

    public void Clear()
    {
      Required = false;
      Month = "";
      Day = "";
      Year = "";
    }
  } // cAPOptionalDateField




  public class LoadPaySourceReply
  {
    public String  response;
    public string  responsecode;
    public string  description;
    public int     gateid;
    public string  last4;
    public string  processortoken;
    public string  expmonth;
    public string  expyear;
    public string  senddata;
    public string  recvdata;

    public LoadPaySourceReply()
    {
      Clear();
    }

    public void Clear()
    {
      // These defaults mean "failed, reason unknown" until a real reply overwrites them.
      response = "Error";
      responsecode = "2";
      description = "Unknown";
      gateid = 0;
      last4 = "";
      processortoken = "";
      expmonth = "";
      expyear = "";
      senddata = "";
      recvdata = "";
    }
  } // LoadPaySourceReply

  public class BuildPaySourceReply
  {
    public string  response;
    public string  responsecode;
    public string  description;
    public string  senddata;
    public string  recvdata;

    public BuildPaySourceReply()
    {
      Clear();
    }

    public void Clear()
    {
      response = "Error";
      responsecode = "2";
      description = "Unknown";
      senddata = "";
      recvdata = "";
    }
  } // BuildPaySourceReply




  // cSimplifiedCustomer
  public class cSimplifiedCustomer
  {
    public String Id;
    public string CustomerName;
    public string FirstName;
    public string LastName;
    public string Company;
    public string Address;
    public string Zip;
    public string City;
    public string State;
    public string Country;
    public string Phone;
    public string Email;

    public cSimplifiedCustomer()
    {
      Clear();
    }

    public void Clear()
    {
      Id = "";
      CustomerName = "";
      FirstName = "";
      LastName = "";
      Company = "";
      Address = "";
      Zip = "";
      City = "";
      State = "";
      Country = "";
      Phone = "";
      Email = "";
    }
  } // cSimplifiedCustomer

} // namespace DocumentSessionsLibrary
