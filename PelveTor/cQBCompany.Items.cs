/*
 * Reads item and data extension definitions from a QuickBooks company file through the QBFC16
 * request and response objects, and maps them into the program's own result types.
 * Load_All_SalesTaxCode_Items and CompanyDataExtensionExists follow the same order. Each opens a
 * new QBConnection, appends one query to its request set, runs it and closes the connection. Only
 * then does it hand the stored response to Parse_Response together with a parser callback. The
 * parsers share one signature (response detail, a string parameter, a logger) and report back
 * through QBObjectResults: SalesTaxCodeItemsParser writes into the instance's SalesTaxItems
 * dictionary, AllItemsParser returns its own dictionary keyed by ListID in GenericObject, and
 * CompanyDataExtensionExistsParser returns the single matching definition.
 */
using PelviRia;
using VeldeDex;
using System;
using System.Collections.Generic;

namespace PelveTor {
    partial class cQBCompany {

        //********************************************************************************
        private QBObjectResults AllItemsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log) {
            // Parses an item query response into a dictionary keyed by ListID, in the callback
            // shape that Parse_Response takes; the parameter string is not read here. Each
            // IORItemRet is mapped by whichever item-kind sub-record it carries, and missing names
            // and descriptions are filled from one another. The finished dictionary is handed back
            // in GenericObject only when the whole loop ran without an exception.
            Dictionary<string,cQBItem> Items = new Dictionary<string, cQBItem>();
            cQBItem ItemQB;
            string qbItemDesc;
            QBObjectResults lRetVal = new QBObjectResults();
            // The explicit cast yields null for a null Detail, which the check below catches; an
            // object that does not implement IORItemRetList throws here instead, before the try
            // block is entered.
            QBFC16Lib.IORItemRetList ItemRetList = (QBFC16Lib.IORItemRetList)Detail;

            if (ItemRetList == null) {
                // This early return leaves success unset and GenericObject empty, unlike an empty
                // list, which takes the loop path.
                lRetVal.errorMsg = "No Item Data Returned";
                return lRetVal;
            }

            // success is set before the loop so that a list with Count 0 still succeeds and
            // returns an empty dictionary; only the catch below turns it back to false.
            lRetVal.success = true;
            try {
                for (int i = 0; i < ItemRetList.Count; i++) {
                    // The counter in the log line is one-based: for a list of 3 entries the lines
                    // read 1 of 3 through 3 of 3. The message names Load_All_Items, not this
                    // parser.
                    Add2Log(enumLogLevel.debug, "Load_All_Items() - Item " + (i + 1).ToString() + " of " + ItemRetList.Count.ToString(), false);

                    //get the element
                    QBFC16Lib.IORItemRet Item = ItemRetList.GetAt(i);
                    // A null entry is skipped and adds nothing to the dictionary.
                    if (Item != null) {
                        // The blocks below are independent ifs, not else-ifs. Each one that finds
                        // its sub-record writes the common fields, so if more than one were set,
                        // the last matching block would decide ItemType, ListId and the name
                        // fields.
                        ItemQB = new cQBItem();

                        if (Item.ItemServiceRet != null) {
                            ItemQB.ItemType = 'S';
                            // ListID, TimeCreated, TimeModified, EditSequence, Name and FullName
                            // are read without null checks, while IsActive and the descriptions
                            // are copied only when present. If one of the former is absent,
                            // GetValue is called on null and the exception lands in the catch
                            // below, failing the whole parse.
                            ItemQB.ListId = Item.ItemServiceRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemServiceRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemServiceRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemServiceRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemServiceRet.Name.GetValue();
                            ItemQB.FullName = Item.ItemServiceRet.FullName.GetValue();
                            if (Item.ItemServiceRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemServiceRet.IsActive.GetValue();
                            }
                            // ORSalesPurchase holds either a single description (SalesOrPurchase)
                            // or separate sales and purchase descriptions (SalesAndPurchase); each
                            // shape is checked and copied into the matching cQBItem field.
                            if (Item.ItemServiceRet.ORSalesPurchase != null) {
                                if (Item.ItemServiceRet.ORSalesPurchase.SalesOrPurchase != null) {
                                    if (Item.ItemServiceRet.ORSalesPurchase.SalesOrPurchase != null) {
                                        if (Item.ItemServiceRet.ORSalesPurchase.SalesOrPurchase.Desc != null) {
                                            ItemQB.Description = Item.ItemServiceRet.ORSalesPurchase.SalesOrPurchase.Desc.GetValue();
                                        }
                                    }
                                }
                                // SalesAndPurchase fills SalesDescription and PurchaseDescription
                                // and leaves Description to the fallback step further down.
                                if (Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase != null) {
                                    if (Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase != null) {
                                        if (Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase.SalesDesc != null) {
                                            ItemQB.SalesDescription = Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase.SalesDesc.GetValue();
                                        }
                                        if (Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc != null) {
                                            ItemQB.PurchaseDescription = Item.ItemServiceRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc.GetValue();
                                        }
                                    }
                                }
                            }
                        }
                        // Non-inventory items use the same ORSalesPurchase layout as service items
                        // and are mapped field for field the same way, with ItemType 'N'.
                        if (Item.ItemNonInventoryRet != null) {
                            ItemQB.ItemType = 'N';
                            ItemQB.ListId = Item.ItemNonInventoryRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemNonInventoryRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemNonInventoryRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemNonInventoryRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemNonInventoryRet.Name.GetValue();
                            ItemQB.FullName = Item.ItemNonInventoryRet.FullName.GetValue();
                            if (Item.ItemNonInventoryRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemNonInventoryRet.IsActive.GetValue();
                            }
                            if (Item.ItemNonInventoryRet.ORSalesPurchase != null) {
                                if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesOrPurchase != null) {
                                    if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesOrPurchase != null) {
                                        if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesOrPurchase.Desc != null) {
                                            ItemQB.Description = Item.ItemNonInventoryRet.ORSalesPurchase.SalesOrPurchase.Desc.GetValue();
                                        }
                                    }
                                }
                                if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase != null) {
                                    if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase != null) {
                                        if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.SalesDesc != null) {
                                            ItemQB.SalesDescription = Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.SalesDesc.GetValue();
                                        }
                                        if (Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc != null) {
                                            ItemQB.PurchaseDescription = Item.ItemNonInventoryRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc.GetValue();
                                        }
                                    }
                                }
                            }
                        }
                        // Other-charge items also get ItemType 'N', so after parsing they carry
                        // the same type code as non-inventory items; only the source record
                        // differs.
                        if (Item.ItemOtherChargeRet != null) {
                            ItemQB.ItemType = 'N';
                            ItemQB.ListId = Item.ItemOtherChargeRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemOtherChargeRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemOtherChargeRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemOtherChargeRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemOtherChargeRet.Name.GetValue();
                            ItemQB.FullName = Item.ItemOtherChargeRet.FullName.GetValue();
                            if (Item.ItemOtherChargeRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemOtherChargeRet.IsActive.GetValue();
                            }
                            if (Item.ItemOtherChargeRet.ORSalesPurchase != null) {
                                if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesOrPurchase != null) {
                                    if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesOrPurchase != null) {
                                        if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesOrPurchase.Desc != null) {
                                            ItemQB.Description = Item.ItemOtherChargeRet.ORSalesPurchase.SalesOrPurchase.Desc.GetValue();
                                        }
                                    }
                                }
                                if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase != null) {
                                    if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase != null) {
                                        if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase.SalesDesc != null) {
                                            ItemQB.SalesDescription = Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase.SalesDesc.GetValue();
                                        }
                                        if (Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc != null) {
                                            ItemQB.PurchaseDescription = Item.ItemOtherChargeRet.ORSalesPurchase.SalesAndPurchase.PurchaseDesc.GetValue();
                                        }
                                    }
                                }
                            }
                        }
                        // Inventory items keep their sales and purchase descriptions directly on
                        // the record, with no ORSalesPurchase wrapper, so Description is left for
                        // the fallback step below.
                        if (Item.ItemInventoryRet != null) {
                            ItemQB.ItemType = 'I';
                            ItemQB.ListId = Item.ItemInventoryRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemInventoryRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemInventoryRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemInventoryRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemInventoryRet.Name.GetValue();
                            ItemQB.FullName = Item.ItemInventoryRet.FullName.GetValue();
                            if (Item.ItemInventoryRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemInventoryRet.IsActive.GetValue();
                            }
                            if (Item.ItemInventoryRet.SalesDesc != null) {
                                ItemQB.SalesDescription = Item.ItemInventoryRet.SalesDesc.GetValue();
                            }
                            if (Item.ItemInventoryRet.PurchaseDesc != null) {
                                ItemQB.PurchaseDescription = Item.ItemInventoryRet.PurchaseDesc.GetValue();
                            }
                        }
                        // Discount items expose a single ItemDesc, which goes into Description;
                        // SalesDescription and PurchaseDescription are filled later from the
                        // fallback text.
                        if (Item.ItemDiscountRet != null) {
                            ItemQB.ItemType = 'D';
                            ItemQB.ListId = Item.ItemDiscountRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemDiscountRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemDiscountRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemDiscountRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemDiscountRet.Name.GetValue();
                            ItemQB.FullName = Item.ItemDiscountRet.FullName.GetValue();
                            if (Item.ItemDiscountRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemDiscountRet.IsActive.GetValue();
                            }
                            if (Item.ItemDiscountRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemDiscountRet.ItemDesc.GetValue();
                            }
                        }
                        // No FullName is read for payment items, so FullName is filled from the
                        // fallback chain below, normally from the Name.
                        if (Item.ItemPaymentRet != null) {
                            ItemQB.ItemType = 'P';
                            ItemQB.ListId = Item.ItemPaymentRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemPaymentRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemPaymentRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemPaymentRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemPaymentRet.Name.GetValue();
                            if (Item.ItemPaymentRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemPaymentRet.IsActive.GetValue();
                            }
                            if (Item.ItemPaymentRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemPaymentRet.ItemDesc.GetValue();
                            }
                        }
                        // Sales tax items also record the tax vendor reference; its ListID and
                        // FullName are copied separately, each only when present.
                        if (Item.ItemSalesTaxRet != null) {
                            ItemQB.ItemType = 'T';
                            ItemQB.ListId = Item.ItemSalesTaxRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemSalesTaxRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemSalesTaxRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemSalesTaxRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemSalesTaxRet.Name.GetValue();
                            if (Item.ItemSalesTaxRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemSalesTaxRet.IsActive.GetValue();
                            }
                            if (Item.ItemSalesTaxRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemSalesTaxRet.ItemDesc.GetValue();
                            }
                            if (Item.ItemSalesTaxRet.TaxVendorRef != null) {
                                if (Item.ItemSalesTaxRet.TaxVendorRef.ListID != null) {
                                    ItemQB.TaxVendorListId = Item.ItemSalesTaxRet.TaxVendorRef.ListID.GetValue();
                                }
                                if (Item.ItemSalesTaxRet.TaxVendorRef.FullName != null) {
                                    ItemQB.TaxVendorFullName = Item.ItemSalesTaxRet.TaxVendorRef.FullName.GetValue();
                                }
                            }
                        }
                        // Sales tax groups carry a list of member tax items, which are gathered
                        // into SalesTaxes as ListID and name pairs.
                        if (Item.ItemSalesTaxGroupRet != null) {
                            ItemQB.ItemType = 'X';
                            ItemQB.ListId = Item.ItemSalesTaxGroupRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemSalesTaxGroupRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemSalesTaxGroupRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemSalesTaxGroupRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemSalesTaxGroupRet.Name.GetValue();
                            if (Item.ItemSalesTaxGroupRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemSalesTaxGroupRet.IsActive.GetValue();
                            }
                            if (Item.ItemSalesTaxGroupRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemSalesTaxGroupRet.ItemDesc.GetValue();
                            }
                            if (Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList != null) {
                                for (int j = 0; j < Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList.Count; j++) {
                                    // Both strings restart empty for each member, so a missing
                                    // field does not carry over a value from the previous member.
                                    string TaxListID = "";
                                    string TaxFullName = "";
                                    QBFC16Lib.IQBBaseRef ItemSalesTaxRef = Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList.GetAt(j);
                                    if (ItemSalesTaxRef.ListID != null) {
                                        TaxListID = ItemSalesTaxRef.ListID.GetValue();
                                    }
                                    if (ItemSalesTaxRef.FullName != null) {
                                        TaxFullName = ItemSalesTaxRef.FullName.GetValue();
                                    }
                                    // Members with no ListID are dropped; a member with a ListID
                                    // but no FullName is still added, with an empty name.
                                    if (!string.IsNullOrWhiteSpace(TaxListID)) {
                                        ItemQB.SalesTaxes.Add (new cQBEntityRef(TaxListID,TaxFullName));
                                    }
                                }
                            }
                        }
                        // Group items set no ItemType, so ItemType stays at whatever value a new
                        // cQBItem starts with. The group's component lines go into Items below.
                        if (Item.ItemGroupRet != null) {
                            ItemQB.ListId = Item.ItemGroupRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemGroupRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemGroupRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemGroupRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemGroupRet.Name.GetValue();
                            if (Item.ItemGroupRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemGroupRet.IsActive.GetValue();
                            }
                            if (Item.ItemGroupRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemGroupRet.ItemDesc.GetValue();
                            }
                            if (Item.ItemGroupRet.ItemGroupLineList != null) {
                                for (int j = 0; j < Item.ItemGroupRet.ItemGroupLineList.Count; j++) {
                                    QBFC16Lib.IItemGroupLine ItemLine = Item.ItemGroupRet.ItemGroupLineList.GetAt(j);
                                    // The line fields restart empty for each component line, as
                                    // with the tax members above.
                                    string SubItemListID = "";
                                    string SubItemFullName = "";
                                    int qty = 0;
                                    string UOM = "";
                                    if (ItemLine.ItemRef != null) {
                                        if (ItemLine.ItemRef.ListID != null) {
                                            SubItemListID = ItemLine.ItemRef.ListID.GetValue();
                                        }
                                        if (ItemLine.ItemRef.FullName != null) {
                                            SubItemFullName = ItemLine.ItemRef.FullName.GetValue();
                                        }
                                    }
                                    if (ItemLine.Quantity != null) {
                                        // The cast to int drops any fraction toward zero: a
                                        // quantity of 2.75 is stored as 2, and 0.5 becomes 0.
                                        qty = (int)ItemLine.Quantity.GetValue();
                                    }
                                    if (ItemLine.UnitOfMeasure != null) {
                                        UOM = ItemLine.UnitOfMeasure.GetValue();
                                    }
                                    // A line is kept only when it has a ListID and a non-zero
                                    // whole quantity, so the 0.5 example above is dropped
                                    // entirely; a missing Quantity also leaves qty at 0 and drops
                                    // the line.
                                    if (!String.IsNullOrWhiteSpace(SubItemListID)&&(qty!=0)) {
                                        ItemQB.Items.Add(new cQBEntitiesRef(SubItemListID, SubItemFullName, qty, UOM));
                                    }
                                }
                            }
                        }
                        // Builds one fallback text from the first of Name, FullName, Description,
                        // SalesDescription and PurchaseDescription whose length is not zero. For a
                        // discount item with Name 'Promo' and no ItemDesc, qbItemDesc is 'Promo'.
                        // The chain tests Length, not whitespace, so a Name of a single space
                        // stops the chain at that space.
                        qbItemDesc = ItemQB.Name ?? "";
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.FullName : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.Description : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.SalesDescription : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.PurchaseDescription : qbItemDesc;

                        // Every name or description field that is null, empty or whitespace is
                        // then set to the fallback text, so in the 'Promo' example Description,
                        // SalesDescription and PurchaseDescription all become 'Promo'. FullName is
                        // filled the same way for payment, tax and group items, which do not read
                        // it.
                        ItemQB.Name = string.IsNullOrWhiteSpace(ItemQB.Name) ? qbItemDesc : ItemQB.Name;
                        ItemQB.FullName = string.IsNullOrWhiteSpace(ItemQB.FullName) ? qbItemDesc : ItemQB.FullName;
                        ItemQB.Description = string.IsNullOrWhiteSpace(ItemQB.Description) ? qbItemDesc : ItemQB.Description;
                        ItemQB.SalesDescription = string.IsNullOrWhiteSpace(ItemQB.SalesDescription) ? qbItemDesc : ItemQB.SalesDescription;
                        ItemQB.PurchaseDescription = string.IsNullOrWhiteSpace(ItemQB.PurchaseDescription) ? qbItemDesc : ItemQB.PurchaseDescription;
                        
                        // Entries without a ListID are not stored at all, even though every field
                        // above was built for them.
                        if (!String.IsNullOrWhiteSpace(ItemQB.ListId)) {
                            Add2Log(enumLogLevel.debug, "Load_All_Items() - Item = " + ItemQB.Name, false);
                            // On a duplicate ListID the first entry stays in the dictionary, and
                            // the new one is only logged at error level with the ListId, Name and
                            // Description of both entries; parsing then continues with the next
                            // item.
                            if (Items.ContainsKey(ItemQB.ListId)) {
                                cQBItem foo = Items[ItemQB.ListId];
                                Add2Log(enumLogLevel.error, "AllItemsParser() - ERROR: " + ItemQB.ListId + " Already exists", false);
                                Add2Log(enumLogLevel.error, "Old Data: " + foo.ListId + "," + foo.Name + ":" + foo.Description, false);
                                Add2Log(enumLogLevel.error, "New Data: " + ItemQB.ListId + "," + ItemQB.Name + ":" + ItemQB.Description, false);
                            } else {
                                Items.Add(ItemQB.ListId, ItemQB);
                            }
                        }
                    }
                }
            } catch (Exception exc) {
                // Any exception during the loop fails the whole parse. Entries collected so far
                // are not returned, because GenericObject is set only on success below. The
                // exception is logged at info level.
                lRetVal.success = false;
                lRetVal.errorMsg = "Exception : " + exc.Message;
                Add2Log(enumLogLevel.info, "AllItemsParser() - Exception : " + exc.Message, false);
            }

            if (lRetVal.success) {
                // GenericObject receives the Dictionary<string, cQBItem>, so callers cast it back
                // to that type.
                lRetVal.GenericObject = Items;
            }
            return lRetVal;
        }


        /// <summary>
        /// Get all of the sales code items
        /// </summary>
        /// <returns></returns>
        public QBResults Load_All_SalesTaxCode_Items() {
            // SalesTaxItems is cleared before querying, so a failed connection or query leaves it
            // empty rather than holding the previous load. LastErrorMessage is reset for the same
            // reason.
            LastErrorMessage = "";
            SalesTaxItems.Clear();

            Add2Log(enumLogLevel.info, "Load_All_SalesTaxCode_Items() - Opening Connection", false);
            // Each call builds its own QBConnection with the class logger and the XML logging
            // setting, and opens it against the company file with the stored program name,
            // connection type and open mode.
            QBConnection PelveTor = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBResults lRetVal = PelveTor.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (lRetVal.success) {
                try {
                    // No filter is added to the item query, so the response covers items of every
                    // kind; SalesTaxCodeItemsParser keeps just the sales tax and sales tax group
                    // entries.
                    PelveTor.requestMsgSet.AppendItemQueryRq();
                    Add2Log(enumLogLevel.info, "Load_All_SalesTaxCode_Items() - Performing SalesTaxCode Query", false);
                    PelveTor.responseMsgSet = PelveTor.TaldeToDoRequests(PelveTor.requestMsgSet);
                    Add2Log(enumLogLevel.info, "Load_All_SalesTaxCode_Items() - Ending Session", false);
                    // The session is closed before parsing. Parse_Response works from the response
                    // set already held in PelveTor.
                    PelveTor.CloseConnection();
                    // success is forced to true once the request has run, replacing whatever
                    // OpenConnection returned.
                    lRetVal.success = true;
                } catch (Exception exc) {
                    // On an exception the connection is still closed and no parsing happens; the
                    // message is returned in errorMsg.
                    lRetVal.success = false;
                    lRetVal.errorMsg = exc.Message;
                    Add2Log(enumLogLevel.error, "Load_All_SalesTaxCode_Items() - Exception : " + exc.Message, false);
                    PelveTor.CloseConnection();
                }
                if (lRetVal.success) {
                   // The parse result replaces lRetVal, so the caller sees the parser's outcome
                   // and not the connection's.
                   lRetVal = Parse_Response(PelveTor, QBFC16Lib.ENResponseType.rtItemQueryRs, SalesTaxCodeItemsParser, "");
                }
            } else {
                // The connection is closed even though opening failed. The result keeps
                // OpenConnection's own success and message and is marked as a connection error.
                PelveTor.CloseConnection();
                lRetVal.IsConnectionError = true;
            }

            return lRetVal;
        }


        /// <summary>
        /// Called through Parse_Response with the item query response, and the parameter string is
        /// not read. Unlike AllItemsParser it puts nothing in GenericObject; the entries go
        /// straight into this instance's SalesTaxItems dictionary, which
        /// Load_All_SalesTaxCode_Items cleared before the query. There is no try block here, so an
        /// exception raised while mapping leaves this method.
        /// </summary>
        private QBObjectResults SalesTaxCodeItemsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log) {
            QBObjectResults lRetVal = new QBObjectResults();
            QBFC16Lib.IORItemRetList ItemRetList = (QBFC16Lib.IORItemRetList)Detail;

            // A null list returns without setting success, while a list of zero entries reaches
            // the end and returns success.
            if (ItemRetList == null) {
                lRetVal.errorMsg = "No Sales Tax Code Items Data Returned";
                return lRetVal;
            }

            for (int i = 0; i < ItemRetList.Count; i++) {
                Add2Log(enumLogLevel.debug, "Load_All_SalesTaxCode_Items() - Item " + (i + 1).ToString() + " of " + ItemRetList.Count.ToString(), false);

                //get the element
                QBFC16Lib.IORItemRet Item = ItemRetList.GetAt(i);
                if (Item != null) {
                    // Only sales tax items and sales tax groups are kept; every other item kind in
                    // the response is passed over without being stored.
                    if ((Item.ItemSalesTaxRet != null)||(Item.ItemSalesTaxGroupRet!=null)) {
                        cQBItem ItemQB = new cQBItem();
                        // The mapping is the same as in AllItemsParser: ItemType 'T' for a single
                        // tax item with its vendor reference, 'X' for a group with its member
                        // list.
                        if (Item.ItemSalesTaxRet != null) {
                            ItemQB.ItemType = 'T';
                            ItemQB.ListId = Item.ItemSalesTaxRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemSalesTaxRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemSalesTaxRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemSalesTaxRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemSalesTaxRet.Name.GetValue();
                            if (Item.ItemSalesTaxRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemSalesTaxRet.IsActive.GetValue();
                            }
                            if (Item.ItemSalesTaxRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemSalesTaxRet.ItemDesc.GetValue();
                            }
                            if (Item.ItemSalesTaxRet.TaxVendorRef != null) {
                                if (Item.ItemSalesTaxRet.TaxVendorRef.ListID != null) {
                                    ItemQB.TaxVendorListId = Item.ItemSalesTaxRet.TaxVendorRef.ListID.GetValue();
                                }
                                if (Item.ItemSalesTaxRet.TaxVendorRef.FullName != null) {
                                    ItemQB.TaxVendorFullName = Item.ItemSalesTaxRet.TaxVendorRef.FullName.GetValue();
                                }
                            }
                        }
                        if (Item.ItemSalesTaxGroupRet != null) {
                            ItemQB.ItemType = 'X';
                            ItemQB.ListId = Item.ItemSalesTaxGroupRet.ListID.GetValue();
                            ItemQB.Created = Item.ItemSalesTaxGroupRet.TimeCreated.GetValue();
                            ItemQB.Modified = Item.ItemSalesTaxGroupRet.TimeModified.GetValue();
                            ItemQB.EditSequence = Item.ItemSalesTaxGroupRet.EditSequence.GetValue();
                            ItemQB.Name = Item.ItemSalesTaxGroupRet.Name.GetValue();
                            if (Item.ItemSalesTaxGroupRet.IsActive != null) {
                                ItemQB.IsActive = Item.ItemSalesTaxGroupRet.IsActive.GetValue();
                            }
                            if (Item.ItemSalesTaxGroupRet.ItemDesc != null) {
                                ItemQB.Description = Item.ItemSalesTaxGroupRet.ItemDesc.GetValue();
                            }
                            if (Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList != null) {
                                for (int j = 0; j < Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList.Count; j++) {
                                    string TaxListID = "";
                                    string TaxFullName = "";
                                    QBFC16Lib.IQBBaseRef ItemSalesTaxRef = Item.ItemSalesTaxGroupRet.ItemSalesTaxRefList.GetAt(j);
                                    if (ItemSalesTaxRef.ListID != null) {
                                        TaxListID = ItemSalesTaxRef.ListID.GetValue();
                                    }
                                    if (ItemSalesTaxRef.FullName != null) {
                                        TaxFullName = ItemSalesTaxRef.FullName.GetValue();
                                    }
                                    // Members without a ListID are skipped, as in AllItemsParser.
                                    if (!string.IsNullOrWhiteSpace(TaxListID)) {
                                        ItemQB.SalesTaxes.Add(new cQBEntityRef(TaxListID,TaxFullName));
                                    }
                                }
                            }
                        }
                        // The fallback chain matches AllItemsParser. Tax items read neither
                        // FullName nor the sales or purchase descriptions, so all three are
                        // normally filled from the Name.
                        string qbItemDesc = ItemQB.Name ?? "";
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.FullName : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.Description : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.SalesDescription : qbItemDesc;
                        qbItemDesc = qbItemDesc.Length == 0 ? ItemQB.PurchaseDescription : qbItemDesc;

                        ItemQB.Name = string.IsNullOrWhiteSpace(ItemQB.Name) ? qbItemDesc : ItemQB.Name;
                        ItemQB.FullName = string.IsNullOrWhiteSpace(ItemQB.FullName) ? qbItemDesc : ItemQB.FullName;
                        ItemQB.Description = string.IsNullOrWhiteSpace(ItemQB.Description) ? qbItemDesc : ItemQB.Description;
                        ItemQB.SalesDescription = string.IsNullOrWhiteSpace(ItemQB.SalesDescription) ? qbItemDesc : ItemQB.SalesDescription;
                        ItemQB.PurchaseDescription = string.IsNullOrWhiteSpace(ItemQB.PurchaseDescription) ? qbItemDesc : ItemQB.PurchaseDescription;

                        Add2Log(enumLogLevel.debug, "Load_All_SalestaxCode_Items() - Item = " + ItemQB.Name, false);
                        // Dictionary.Add throws ArgumentException when the ListID is already a
                        // key, and with no try block here that exception leaves the parser.
                        // AllItemsParser, by contrast, logs duplicates and keeps the first entry.
                        SalesTaxItems.Add(ItemQB.ListId, ItemQB);
                    }
                }
            }

            // success is set only after every entry has been processed.
            lRetVal.success = true;
            return lRetVal;
        }

        /// <summary>
        /// Determine if the given field exists in the Company Data Extension of QuickBooks
        /// 
        /// This is used to determine if our imported fields have been configured in the QuickBooks File
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public QBObjectResults CompanyDataExtensionExists(string fieldname) {
            // Answers whether a data extension field named fieldname is defined in the company
            // file. It opens a connection, queries the data extension definitions, closes the
            // connection, and parses with fieldname passed as the parser's parameter. On a match
            // GenericObject holds a CreateCompanyDataExtesionResult describing the field; with no
            // match success ends false.
            QBObjectResults lRetVal = new QBObjectResults();

            Add2Log(enumLogLevel.info, "CompanyDataExtensionExists - Opening Connection", false);
            QBConnection QB = new QBConnection(_Add2Log, SLIMCDDOREQUEST_XML_LOGGING);
            QBResults Results = QB.OpenConnection(CompanyFileName, ProgramName, enConnection, enOpenMode);
            if (Results.success) {
                try {
                    // ClearRequests empties the request set, so the query below is the only
                    // request sent in this session.
                    QB.requestMsgSet.ClearRequests();
                    // Only data extension definitions owned by TaldeTo_QuickBooks_Guid are
                    // requested. A field with the same name under another owner is not found.
                    QB.requestMsgSet.AppendDataExtDefQueryRq().ORDataExtDefQuery.OwnerIDList.Add(TaldeTo_QuickBooks_Guid);
                    Add2Log(enumLogLevel.info, "CompanyDataExtensionExists - Performing Data Extension Query, fieldname = " + fieldname, false);
                    QB.responseMsgSet = QB.TaldeToDoRequests(QB.requestMsgSet);
                    Add2Log(enumLogLevel.info, "CompanyDataExtensionExists - Ending Session", false);
                    QB.CloseConnection();
                    // As in the sales tax load, success here only means the request ran; the real
                    // answer comes from parsing.
                    lRetVal.success = true;
                } catch (Exception exc) {
                    lRetVal.success = false;
                    lRetVal.errorMsg = exc.Message;
                    Add2Log(enumLogLevel.error, "CompanyDataExtensionExists() - Exception : " + exc.Message, false);
                    QB.CloseConnection();
                }

                if (lRetVal.success) {
                    // fieldname is forwarded as the parser's parameter and compared against each
                    // definition's name.
                    lRetVal = Parse_Response(QB, QBFC16Lib.ENResponseType.rtDataExtDefQueryRs, CompanyDataExtensionExistsParser, fieldname);
                    //If the parser fails - invalidate the response
                    if (lRetVal.success) {
                        // A parse that succeeded is still turned into a failure when the response
                        // carries a positive status code or when no definition matched. For
                        // example, if no definition is named fieldname, GenericObject stays null
                        // and success becomes false even though no exception occurred.
                        if ((lRetVal.StatusCode > 0) || (lRetVal.GenericObject == null)) {
                            lRetVal.success = false;
                        }
                    }
                }
            } else {
                // When opening fails, the connection result's success, error and status fields are
                // copied one by one into the object result, since the two result types differ.
                lRetVal.success = Results.success;
                lRetVal.errorMsg = Results.errorMsg;

                lRetVal.StatusCode = Results.StatusCode;
                lRetVal.StatusMessage = Results.StatusMessage;
                lRetVal.StatusSeverity = Results.StatusSeverity;

                lRetVal.IsConnectionError = Results.IsConnectionError;

                // If the copied fields produce no message, a default errorMsg is set so the caller
                // gets some text.
                if(string.IsNullOrEmpty(lRetVal.GetMessage())) {
                    lRetVal.errorMsg = "No CompanyDataExtensionExists data returned";
                }

                // The connection is closed on this path too, as in the sales tax load.
                QB.CloseConnection();
            }

            return lRetVal;
        }
        
        /// <summary>
        /// Parser to determine if the CompanyDataExtension Exists in this QuickBooks file
        /// 
        /// In the case that the slimcdid field exists, store all of its information
        /// </summary>
        /// <param name="Detail"></param>
        /// <param name="Add2Log"></param>
        /// <returns></returns>
        private QBObjectResults CompanyDataExtensionExistsParser(QBFC16Lib.IQBBase Detail, string parameter, dlgAdd2Log Add2Log) {
            // Scans the returned definitions for the first whose DataExtName equals parameter
            // exactly, using C#'s case-sensitive ordinal string equality. It copies that
            // definition's fields into a CreateCompanyDataExtesionResult and stops. With no match,
            // success stays unset and GenericObject stays null, which CompanyDataExtensionExists
            // treats as not found.
            QBObjectResults lRetVal = new QBObjectResults();

            QBFC16Lib.IDataExtDefRetList listDataExtDefRet = (QBFC16Lib.IDataExtDefRetList)Detail;

            if (listDataExtDefRet == null) {
                lRetVal.errorMsg = "No CompanyDataExtensionExistsParser Data Returned";
                return lRetVal;
            }

            // The count is read once, before the loop.
            int iListCount = listDataExtDefRet.Count;
            for (int n = 0; n < iListCount; n++) {
                QBFC16Lib.IDataExtDefRet DataExtDefRet = listDataExtDefRet.GetAt(n);

                if (DataExtDefRet != null) {
                    string ExtName = "";
                    if (DataExtDefRet.DataExtName != null) {
                        ExtName = DataExtDefRet.DataExtName.GetValue();
                    }
                    // Only the first matching definition is used; the break below ends the scan,
                    // so a later definition with the same name is ignored.
                    if (ExtName == parameter) {
                        string OwnerId = "";
                        // These defaults are what the result carries for any field the definition
                        // does not return: ID 0, type detSTR255TYPE, both require flags false and
                        // an empty format string.
                        int DataExtID = 0;
                        QBFC16Lib.ENDataExtType DataExtType = QBFC16Lib.ENDataExtType.detSTR255TYPE;
                        bool DataExtListRequire = false;
                        bool DataExtTxnRequire = false;
                        string DataExtFormatString = "";

                        //Copy the data from the class
                        if (DataExtDefRet.OwnerID != null) {
                            OwnerId = DataExtDefRet.OwnerID.GetValue();
                        }
                        if (DataExtDefRet.DataExtID != null) {
                            DataExtID = DataExtDefRet.DataExtID.GetValue();
                        }
                        if (DataExtDefRet.DataExtType != null) {
                            DataExtType = DataExtDefRet.DataExtType.GetValue();
                        }
                        if (DataExtDefRet.DataExtListRequire != null) {
                            DataExtListRequire = DataExtDefRet.DataExtListRequire.GetValue();
                        }
                        if (DataExtDefRet.DataExtTxnRequire != null) {
                            DataExtTxnRequire = DataExtDefRet.DataExtTxnRequire.GetValue();
                        }
                        if (DataExtDefRet.DataExtFormatString != null) {
                            DataExtFormatString = DataExtDefRet.DataExtFormatString.GetValue();
                        }

                        CreateCompanyDataExtesionResult CoDataExt = new CreateCompanyDataExtesionResult();
                        CoDataExt.OwnerID = OwnerId;
                        CoDataExt.DataExtID = DataExtID;
                        CoDataExt.DataExtName = ExtName;
                        CoDataExt.DataExtType = DataExtType;
                        CoDataExt.DataExtListRequire = DataExtListRequire;
                        CoDataExt.DataExtTxnRequire = DataExtTxnRequire;
                        CoDataExt.DataExtFormatString = DataExtFormatString;
                        // GenericObject and success are set together, and only on a match.
                        lRetVal.GenericObject = CoDataExt;
                        lRetVal.success = true;
                        break;
                    }
                }
            }

            return lRetVal;
        }
    }
}
