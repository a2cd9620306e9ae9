/*
 * Reads and updates invoice rows and their linked quote, reminder-fee and line tables by building
 * SQL text, passing it to SQLQuery, and turning the returned string into a string, decimal or
 * boolean. Every caller-supplied text value goes through SqlEscape before it is placed inside
 * single quotes. Single-value readers strip the "|" and ";" characters from the result, and
 * numeric readers also turn "." into "," before calling decimal.Parse. Depending on the method, a
 * result that is empty or contains the text ERROR WARNING CONNECTION LOST becomes "", 0 or false.
 * No state is kept between calls, and the balance methods also call DevisMgr for the quote total.
 */
using System;

namespace ValvoTo
{
	/// <summary>
	/// Stateless helper class: each method issues its own queries, so calls can come in any order,
	/// but the percentage checks read the current FACTURE rows and see only what has already been
	/// saved.
	/// </summary>
	public static class FactureMgr
	{

		/// <summary>
		/// Doubles each backslash and then each single quote, so the value stays inside the
		/// surrounding '...' literal. A null input returns null, and concatenating null into the
		/// query adds nothing, so the literal becomes ''.
		/// </summary>
		private static string SqlEscape(String value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Joins FACTURE to DEVIS through FACTURE.IDDevis to return the quote number of the
		/// invoice. An empty or failed result gives "".
		/// </summary>
		public static string getFactureNumeroDevisForID(String DBIDFacture)
		{
			string query = "SELECT DEVIS.NumeroDevis FROM DEVIS, FACTURE WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'  AND DEVIS.ID = FACTURE.IDDevis ; ";
			string result = SQLQuery.FnExecSelectQuery(query, 0);

			// Failure check used by most readers in this class: an empty string, or one carrying
			// the connection-lost text, is mapped to the method's default.
			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result.Replace("|", "").Replace(";", "");
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns, as text, the overall discount percentage from stacking Reduction and
		/// PCReducFastAccepted: with 10 and 5, 100 - (90 * 95) / 100 = 14.5. No failure check is
		/// made, so an error string from SQLQuery comes back with only "|" and ";" removed.
		/// </summary>
		public static string getFactureReducFastAcceptAndReducGlobal(String DBIDFacture)
		{
			string query = "SELECT    (  100- ((100- FACTURE.Reduction)* ( 100 -  FACTURE.PCReducFastAccepted  ) ) /100  )  FROM FACTURE WHERE ID = '" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query).Replace("|", "").Replace(";", "");
			return result;
		}

		public static string getFactureNumeroForID(String DBIDFacture)
		{
			string query = "SELECT FACTURE.NumeroFacture FROM FACTURE WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'; ";
			string result = SQLQuery.FnExecSelectQuery(query, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result.Replace("|", "").Replace(";", "");
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the Montant of the invoice's reminder fee row, or 0 on an empty or failed
		/// result. The dot-to-comma swap lets decimal.Parse, which reads with the current culture,
		/// accept the value where that culture uses a comma separator.
		/// </summary>
		public static decimal getFactureMontantFraisRappel(String DBIDFacture)
		{
			string query = "SELECT Montant FROM `FACTURE_FRAIS_RAPPEL` WHERE FACTURE_FRAIS_RAPPEL.IDFacture = '" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return decimal.Parse("0");
			}
		}

		/// <summary>
		/// True when at least one reminder fee row is linked to the invoice; the count comes from
		/// SQLQuery.FnExecSelectCount.
		/// </summary>
		public static bool hasFraisRappel(String DBIDFacture)
		{
			string query = "SELECT COUNT(*) FROM FACTURE_FRAIS_RAPPEL WHERE IDFacture='" + SqlEscape(DBIDFacture) + "' ;";
			int result = SQLQuery.FnExecSelectCount(query);


			if (result > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts one reminder fee row. ID is sent as NULL so the database assigns it, the date is
		/// written as yyyy-MM-dd, and the amount uses decimal's default string form. Returns what
		/// FnExecInsertQuery reports.
		/// </summary>
		public static bool addPrestationFraisRappel(String idFactureListing, decimal montantRappel, DateTime dt)
		{
			string query = "INSERT INTO `FACTURE_FRAIS_RAPPEL` (`ID`, `Montant`, `DateAjoutFrais`, `IDFacture`) VALUES (NULL, '" + montantRappel + "', '" + dt.ToString("yyyy-MM-dd") + "', '" + SqlEscape(idFactureListing) + "'); ";
			return SQLQuery.FnExecInsertQuery(query);
		}


		/// <summary>
		/// Returns the raw ID and NumeroFacture rows for invoices billed in the given quarter and
		/// year, highest number first. The separators are left in for the caller to split.
		/// </summary>
		public static String getFacturesForQuarterAndYear(String quarter, String year)
		{
			string SQLCommand = "SELECT ID, NumeroFacture FROM FACTURE WHERE QUARTER(FACTURE.DateFacturation) = '" + SqlEscape(quarter) + "' AND YEAR(FACTURE.DateFacturation)='" + SqlEscape(year) + "' ORDER BY FACTURE.NumeroFacture DESC";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// The per-quarter statistics below group FACTURE by YEAR and QUARTER of DateFacturation
		/// and order by year, then quarter. Each returns the raw multi-row string, or "" on
		/// failure. This one counts invoices with Paye 0.
		/// </summary>
		public static String getFactureNotPaidPerQuarter()
		{
			string SQLCommand = "SELECT COUNT(ID), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE WHERE Paye='0' GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Same grouping, counting invoices with Paye 1.
		/// </summary>
		public static String getFacturePaidPerQuarter()
		{
			string SQLCommand = "SELECT COUNT(ID), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE WHERE Paye='1' GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sums MontantHTVA over all invoices for each year and quarter.
		/// </summary>
		public static String getFactureMontantTotalPerQuarter()
		{
			string SQLCommand = "SELECT SUM(MontantHTVA), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sums MontantHTVA of invoices with Paye 1 for each year and quarter.
		/// </summary>
		public static String getFactureMontantPaidPerQuarter()
		{
			string SQLCommand = "SELECT SUM(MontantHTVA), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE WHERE Paye='1' GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Counts all invoices for each year and quarter, paid or not.
		/// </summary>
		public static String getFactureTotalPerQuarter()
		{
			string SQLCommand = "SELECT COUNT(ID), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Lists client ID, names, billing date and payment date for each paid invoice of an active
		/// client, raw with separators.
		/// </summary>
		public static String getFacturePaymentDates()
		{
			string SQLCommand = "SELECT CLIENT.ID, CLIENT.NOM, CLIENT.PRENOM, FACTURE.DateFacturation, FACTURE.DatePaiement  FROM CLIENT, FACTURE WHERE CLIENT.Active='1' AND FACTURE.Paye='1' AND FACTURE.IDClient=CLIENT.ID";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sums MontantHTVA for each billing year, ordered by year.
		/// </summary>
		public static String getFactureMontantPerYear()
		{
			string SQLCommand = "SELECT SUM(MontantHTVA), YEAR(DateFacturation) FROM FACTURE GROUP BY YEAR(DateFacturation) ORDER BY YEAR(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Sums MontantHTVA for each year and quarter of DateFacturation.
		/// </summary>
		public static String getFactureMontantPerQuarter()
		{
			string SQLCommand = "SELECT SUM(MontantHTVA), YEAR(DateFacturation), QUARTER(DateFacturation) FROM FACTURE GROUP BY YEAR(DateFacturation),QUARTER(DateFacturation) ORDER BY YEAR(DateFacturation),QUARTER(DateFacturation); ";
			string result = SQLQuery.FnExecSelectQuery(SQLCommand, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Marks the invoice paid, then stamps DatePaiement with today's date; the second update
		/// runs only if the first succeeded. The result is false if either update fails. Because
		/// these are two separate calls, a failure of the second leaves Paye at 1 without the new
		/// date.
		/// </summary>
		public static bool setFacturePaid(String DBIDFacture)
		{
			bool result = SQLQuery.FnExecUpdateQuery("UPDATE `FACTURE` SET `Paye` = '1' WHERE `FACTURE`.`ID` = '" + SqlEscape(DBIDFacture) + "' ;");

			if (result)
			{//exec reussi..
				result = SQLQuery.FnExecUpdateQuery("UPDATE `FACTURE` SET `DatePaiement` = '" + System.DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `FACTURE`.`ID` = '" + SqlEscape(DBIDFacture) + "' ;");

			}

			return result;
		}

		/// <summary>
		/// True only if the PCsurTotal values of all invoices on the quote add up to exactly 100. A
		/// sum of 99.5 or 100.5 gives false, as does an empty or failed result.
		/// </summary>
		public static bool checkFacture100pcent(String DBIDDevis)
		{
			string query = "SELECT SUM(PCsurTotal) FROM `FACTURE` WHERE FACTURE.IDDevis = '" + SqlEscape(DBIDDevis) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				if (decimal.Parse(result) == 100)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Checks whether changing one invoice's share of the quote to newPCFacture keeps the quote
		/// at or under 100 percent. Once both reads succeed, lowering or keeping the share is
		/// accepted. Otherwise the new total is sum - old + new: 80 - 30 + 50 = 100 is accepted,
		/// while 80 - 30 + 55 = 105 is refused. If either read fails, false is returned.
		/// </summary>
		public static bool checkFactureCanBeSavedPCent(String DBIDDevis, String DBIDFacture, decimal newPCFacture)
		{
			string query = "SELECT SUM(PCsurTotal) FROM `FACTURE` WHERE FACTURE.IDDevis = '" + SqlEscape(DBIDDevis) + "'    ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			decimal totalPC = 0;

			query = "SELECT PCsurTotal FROM `FACTURE` WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "';";
			string resultOldPCFacture = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			decimal oldPCFacture = 0;

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST")
				&& resultOldPCFacture != "" && !resultOldPCFacture.Contains("ERROR WARNING CONNECTION LOST")
			   )
			{
				totalPC = decimal.Parse(result);
				oldPCFacture = decimal.Parse(resultOldPCFacture);

				if (newPCFacture <= oldPCFacture)
				{
					return true;
				}
				else
				{
					if ((totalPC - oldPCFacture + newPCFacture) > 100)
					{
						return false;
					}
					else
					{
						return true;

					}

				}

			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Sum of PCsurTotal over all invoices of the quote, or 0 on an empty or failed result.
		/// </summary>
		public static decimal getFacturePCentForDevis(String DBIDDevis)
		{
			string query = "SELECT SUM(PCsurTotal) FROM `FACTURE` WHERE FACTURE.IDDevis = '" + SqlEscape(DBIDDevis) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// PCsurTotal of a single invoice: SUM over a one-ID filter returns that row's value, and 0
		/// is returned when the result is empty or failed.
		/// </summary>
		public static decimal getFacturePCent(String DBIDFacture)
		{
			string query = "SELECT SUM(PCsurTotal) FROM `FACTURE` WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns the IDClient of the invoice as text, or "" on an empty or failed result.
		/// </summary>
		public static String getDBIDClient(String DBIDFacture)
		{
			string query = "SELECT IDClient FROM `FACTURE` WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns the IDDevis of the invoice as text, or "" on an empty or failed result.
		/// </summary>
		public static String getDBIDDevis(String DBIDFacture)
		{
			string query = "SELECT IDDevis FROM `FACTURE` WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Checks whether a new invoice of extraPCFacture percent fits on the quote. An empty sum
		/// is treated as nothing billed yet and accepted; otherwise sum + extra must be at most
		/// 100, so 70 + 30 passes and 70 + 31 fails. A connection-lost result refuses.
		/// </summary>
		public static bool checkFactureCanBeAddedPCent(String DBIDDevis, decimal extraPCFacture)
		{
			string query = "SELECT SUM(PCsurTotal) FROM `FACTURE` WHERE FACTURE.IDDevis = '" + SqlEscape(DBIDDevis) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (!result.Contains("ERROR WARNING CONNECTION LOST"))
			{

				if (result == "" || (decimal.Parse(result) + extraPCFacture) <= 100)
				{
					return true;
				}
				else
				{
					return false;
				}

			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Sets Locked to 1 and returns what FnExecUpdateQuery reports; unlockFacture below writes
		/// 0 the same way.
		/// </summary>
		public static bool lockFacture(String DBIDFacture)
		{
			string query = "UPDATE `FACTURE` SET `Locked` = '1'  WHERE `FACTURE`.`ID` = '" + SqlEscape(DBIDFacture) + "'";
			Boolean result = SQLQuery.FnExecUpdateQuery(query);

			return result;
		}

		public static bool unlockFacture(String DBIDFacture)
		{
			string query = "UPDATE `FACTURE` SET `Locked` = '0'  WHERE `FACTURE`.`ID` = '" + SqlEscape(DBIDFacture) + "'";
			Boolean result = SQLQuery.FnExecUpdateQuery(query);

			return result;
		}

		/// <summary>
		/// True only when the stripped result is exactly "1"; an empty, failed or any other value
		/// reads as unlocked.
		/// </summary>
		public static bool getLocked(String DBIDFacture)
		{
			string query = "SELECT FACTURE.Locked FROM FACTURE WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'";
			string lockd = SQLQuery.FnExecSelectQuery(query, 0).Replace(";", "").Replace("|", "");

			if (lockd == "1")
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the stored MontantHTVA column as is, without summing the invoice lines; 0 on an
		/// empty or failed result.
		/// </summary>
		public static decimal getMontantFactureHTVAWithoutRecalculation(String DBIDFacture)
		{
			string query = "SELECT MontantHTVA FROM FACTURE WHERE FACTURE.ID='" + SqlEscape(DBIDFacture) + "' ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Recalcul non débiter
		/// </summary>
		public static decimal getMontantFactureHTVA(String DBIDFacture)
		{
			// Sums the Montant of the invoice's MAT and MO lines through UNION ALL, so equal
			// amounts on both sides are both kept; a plain UNION would drop such duplicates.
			string query = "SELECT SUM(MHTVA) FROM "+
								 "(    SELECT DEVIS_POSTE_PREST_MAT_FACTURE.Montant as MHTVA FROM DEVIS_POSTE_PREST_MAT_FACTURE "+
								 "  WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' "+
								 "UNION ALL "+
								 "  SELECT DEVIS_POSTE_PREST_MO_FACTURE.Montant as MHTVA FROM DEVIS_POSTE_PREST_MO_FACTURE "+
								 "  WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " +
								 " ) as T";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Recalcul non débiter
		/// </summary>
		public static decimal getMontantFactureHTVAWithReduc(String DBIDFacture)
		{
			// Each MAT and MO line is joined to its FACTURE row and scaled by both discounts
			// before summing: a 200 line with Reduction 10 and PCReducFastAccepted 5 gives 200 *
			// 0.9 * 0.95 = 171.
			string query = "SELECT SUM(MHTVA) FROM " +
								 "(    SELECT DEVIS_POSTE_PREST_MAT_FACTURE.Montant * (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100) as MHTVA FROM DEVIS_POSTE_PREST_MAT_FACTURE, FACTURE "+
								 "  WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' " +

								 "UNION ALL " +

								 "  SELECT DEVIS_POSTE_PREST_MO_FACTURE.Montant * (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100) as MHTVA FROM DEVIS_POSTE_PREST_MO_FACTURE , "+ 
								 "  FACTURE WHERE  "+
								 "  DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + " AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' " +
								 " ) as T";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Reads the stored MontantTVAC column as is; 0 on an empty or failed result.
		/// </summary>
		public static decimal getMontantFactureTVACWithoutRecalculation(String DBIDFacture)
		{
			string query = "SELECT MontantTVAC FROM FACTURE WHERE FACTURE.ID='" + SqlEscape(DBIDFacture) + "' ; ";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Recalcul non débiter
		/// </summary>
		public static decimal getMontantFactureTVAC(String DBIDFacture)
		{
			// Sums the invoice's MAT and MO lines, each combined with its own TVA column and
			// divided by 100, through UNION ALL; 0 on an empty or failed result.
			string query = "SELECT SUM(MTVAC) FROM ( "+
							    "SELECT ( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MAT_FACTURE.TVA ) /100 ) as MTVAC "+
							    "FROM DEVIS_POSTE_PREST_MAT_FACTURE "+
							    "WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' "+
							    "UNION ALL "+
								"SELECT ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 ) as MTVAC "+
								"FROM DEVIS_POSTE_PREST_MO_FACTURE "+
								"WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " +
								") as T";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Applies both discounts to the stored MontantHTVA of one invoice: 1000 with 10 and 5
		/// gives 1000 * 0.9 * 0.95 = 855. The ID condition appears twice and filters the same row.
		/// </summary>
		public static decimal getMontantFactureHTVAWithReducWithoutRecalculation(String DBIDFacture)
		{
			string query = "SELECT FACTURE.MontantHTVA * (1 - FACTURE.Reduction/100) * ((100-FACTURE.PCReducFastAccepted)/100)  FROM FACTURE "+
								 "WHERE FACTURE.ID='" + SqlEscape(DBIDFacture) + "' "+ "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Same discount chain, applied to the stored MontantTVAC.
		/// </summary>
		public static decimal getMontantFactureTVACWithReducWithoutRecalculation(String DBIDFacture)
		{
			string query = "SELECT FACTURE.MontantTVAC * (1 - FACTURE.Reduction/100) * ((100-FACTURE.PCReducFastAccepted)/100)  FROM FACTURE " +
								 "WHERE FACTURE.ID='" + SqlEscape(DBIDFacture) + "' " + "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Recalcul non débiter
		/// </summary>
		public static decimal getMontantFactureAcompteWithReduc(String DBIDFacture)
		{
			// Same per-line TVA computation as getMontantFactureTVAC, then each line is scaled by
			// the invoice's two discounts before summing.
			string query = "SELECT SUM(MTVAC) FROM ( SELECT ( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 ) * (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100) as MTVAC FROM DEVIS_POSTE_PREST_MAT_FACTURE, FACTURE "+
							    "    WHERE  DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' " +
							    "UNION ALL "+
								"SELECT ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )* (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100)  as MTVAC FROM DEVIS_POSTE_PREST_MO_FACTURE , " +
                                "  FACTURE WHERE  " +
                                "  DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + " AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "'  " +
                                " ) as T";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Recalcul non débiter
		/// </summary>
		public static decimal getMontantFactureTVACWithReduc(String DBIDFacture)
		{
			// Builds the same per-line discounted sum as getMontantFactureAcompteWithReduc,
			// joining each line to its FACTURE row.
			string query = "SELECT SUM(MTVAC) FROM ( "+
							    "SELECT ( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MAT_FACTURE.TVA) /100 ) * (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100) as MTVAC "+
							    "FROM DEVIS_POSTE_PREST_MAT_FACTURE  , FACTURE "+
								"    WHERE     DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "' " +
								"UNION ALL "+
								"SELECT ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * (100 µ DEVIS_POSTE_PREST_MO_FACTURE.TVA) /100 )* (1 - FACTURE.Reduction/100)*((100-FACTURE.PCReducFastAccepted)/100)  as MTVAC FROM DEVIS_POSTE_PREST_MO_FACTURE  , "+
                                "  FACTURE WHERE  "+
                                "  DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + SqlEscape(DBIDFacture) + "' " + "AND FACTURE.ID='" + SqlEscape(DBIDFacture) + "'  "+
                                " ) as T";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Sums the MAT invoice lines of one prestation whose Pourcent is not 100, across every
		/// invoice that bills it; 0 when there are none or on failure.
		/// </summary>
		public static decimal getMontantFactureForPrestationNoSoldeMAT(String DBIDPrestation)
		{
			string query = "SELECT SUM(MHTVA) FROM "+
				                 "( SELECT DEVIS_POSTE_PREST_MAT_FACTURE.Montant as MHTVA FROM DEVIS_POSTE_PREST_MAT_FACTURE "+
				                 "WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ='" + SqlEscape(DBIDPrestation) + "' "+
				                 "AND DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent <> '100') as T ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}


		/// <summary>
		/// Same sum for the MO lines of the prestation.
		/// </summary>
		public static decimal getMontantFactureForPrestationNoSoldeMO(String DBIDPrestation)
		{
			string query = "SELECT SUM(MHTVA) FROM " +
				 "( SELECT DEVIS_POSTE_PREST_MO_FACTURE.Montant as MHTVA FROM DEVIS_POSTE_PREST_MO_FACTURE " +
				 "WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ='" + SqlEscape(DBIDPrestation) + "' " +
				 "AND DEVIS_POSTE_PREST_MO_FACTURE.Pourcent <> '100') as T ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Sums the discounted MontantTVAC of the quote's invoices whose ID compares lower than the
		/// given invoice's ID; earlier invoices are taken to be those with a lower ID. 0 on an
		/// empty or failed result.
		/// </summary>
		public static decimal getMontantAlreadyPaidForDevisBeforeFacture(String DBIDDevis, String DBIDFacture)
		{
			string query = "SELECT SUM(FACTURE.MontantTVAC * (100-FACTURE.Reduction)/100 *((100-FACTURE.PCReducFastAccepted)/100)) FROM FACTURE WHERE FACTURE.IDDevis='" + SqlEscape(DBIDDevis) + "' AND FACTURE.ID<'" + SqlEscape(DBIDFacture) + "';";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns raw ID and IDPrestation pairs for the invoice's MAT lines, ordered by
		/// IDPrestation, with separators left in.
		/// </summary>
		public static string getPrestationIDPerFactureMAT(String DBFactureID)
		{

			string query = "SELECT ID, IDPrestation FROM DEVIS_POSTE_PREST_MAT_FACTURE WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture = '" + SqlEscape(DBFactureID) + "' ORDER BY `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDPrestation` ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Full price of one MAT prestation after its own reduction: PrixVente 50, Nombre 4 and
		/// Reduction 10 give 50 * 4 * 0.9 = 180.
		/// </summary>
		public static decimal getMontantTotalForPrestationMAT(String DBIDPrestation)
		{
			string query = "SELECT DEVIS_POSTE_PREST_MAT.PrixVente*DEVIS_POSTE_PREST_MAT.Nombre* (( 100-DEVIS_POSTE_PREST_MAT.Reduction) /100) "+
                                                "FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID='" + SqlEscape(DBIDPrestation) + "' ; ";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}


		/// <summary>
		/// Same pairs, for the invoice's MO lines.
		/// </summary>
		public static string getPrestationIDPerFactureMO(String DBFactureID)
		{

			string query = "SELECT ID, IDPrestation FROM DEVIS_POSTE_PREST_MO_FACTURE WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDFacture = '" + SqlEscape(DBFactureID) + "' ORDER BY `DEVIS_POSTE_PREST_MO_FACTURE`.`IDPrestation` ;";
			string result = SQLQuery.FnExecSelectQuery(query, 0);

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return result;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Same price formula, applied to DEVIS_POSTE_PREST_MO.
		/// </summary>
		public static decimal getMontantTotalForPrestationMO(String DBIDPrestation)
		{
			string query = "SELECT DEVIS_POSTE_PREST_MO.PrixVente*DEVIS_POSTE_PREST_MO.Nombre* (( 100-DEVIS_POSTE_PREST_MO.Reduction) /100) "+
                                                "FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID='" + SqlEscape(DBIDPrestation) + "' ; ";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				return decimal.Parse(result);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// True when the quote has at least one invoice with TypeFacture 1.
		/// </summary>
		public static bool checkForFactureAcompte(String DBIDDevis)
		{
			string query = "SELECT COUNT(*) FROM FACTURE WHERE IDDevis='" + SqlEscape(DBIDDevis) + "' AND TypeFacture='1' ;";
			int result = SQLQuery.FnExecSelectCount(query);


			if (result > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// True when the quote has at least one invoice with TypeFacture 3.
		/// </summary>
		public static bool checkForFactureSolde(String DBIDDevis)
		{
			string query = "SELECT COUNT(*) FROM FACTURE WHERE IDDevis='" + SqlEscape(DBIDDevis) + "' AND TypeFacture='3' ;";
			int result = SQLQuery.FnExecSelectCount(query);


			if (result > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Remaining amount on the quote: its TVAC total with reduction from DevisMgr, minus the
		/// stored MontantTVAC of every other invoice of the quote. A quote of 1000 with 600 already
		/// billed elsewhere gives 400. An empty sum counts as nothing billed, and a connection-lost
		/// result returns 0.
		/// </summary>
		public static decimal calculateSoldeForFactureMTVAC(String DBIDFacture, String DBIDDevis)
		{
			string query = "SELECT SUM(FACTURE.MontantTVAC ) FROM FACTURE WHERE FACTURE.ID<>'" + SqlEscape(DBIDFacture) + "' AND FACTURE.IDDevis='" + SqlEscape(DBIDDevis) + "'";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (!result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				decimal alreadyFactured = 0;

				if (result != "")
				{
					alreadyFactured = decimal.Parse(result);
				}

				decimal montantDevisMTVAC = DevisMgr.getMontantDevisMTVACWithReducNoRecalculation(DBIDDevis);

				return (montantDevisMTVAC - alreadyFactured);
			}
			else
			{//just in case
				return 0;
			}



		}

		/// <summary>
		/// Same remainder, but each other invoice's MontantTVAC is first reduced by both of its
		/// discounts before being subtracted.
		/// </summary>
		public static decimal calculateSoldeForFactureTVACWithReduc(String DBIDFacture, String DBIDDevis)
		{
			string query = "SELECT SUM(FACTURE.MontantTVAC* (100-FACTURE.Reduction)/100 * ((100-FACTURE.PCReducFastAccepted)/100)) FROM FACTURE WHERE FACTURE.ID<>'" + SqlEscape(DBIDFacture) + "' AND FACTURE.IDDevis='" + SqlEscape(DBIDDevis) + "'";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (!result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				decimal alreadyFactured = 0;

				if (result != "")
				{
					alreadyFactured = decimal.Parse(result);
				}

				decimal montantDevisMTVAC = DevisMgr.getMontantDevisMTVACWithReducNoRecalculation(DBIDDevis);

                return (montantDevisMTVAC - alreadyFactured);
			}
			else
			{//just in case
				return 0;
			}



		}

		/// <summary>
		/// Same remainder on HTVA amounts, using the quote's HTVA total with reduction from
		/// DevisMgr.
		/// </summary>
		public static decimal calculateSoldeForFactureHTVA(String DBIDFacture, String DBIDDevis)
		{
			string query = "SELECT SUM(FACTURE.MontantHTVA ) FROM FACTURE WHERE FACTURE.ID<>'" + SqlEscape(DBIDFacture) + "' AND FACTURE.IDDevis='" + SqlEscape(DBIDDevis) + "'";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (!result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				decimal alreadyFactured = 0;

				if (result != "")
				{
					alreadyFactured = decimal.Parse(result);
				}

				decimal montantDevisHTVA = DevisMgr.getMontantDevisHTVAWithReducNoRecalculation(DBIDDevis);

				return (montantDevisHTVA - alreadyFactured);
			}
			else
			{//just in case
				return 0;
			}
		}

		/// <summary>
		/// HTVA remainder, with each other invoice's MontantHTVA reduced by both of its discounts
		/// before being subtracted.
		/// </summary>
		public static decimal calculateSoldeForFactureHTVAWithReduc(String DBIDFacture, String DBIDDevis)
		{
			string query = "SELECT SUM(FACTURE.MontantHTVA* (100-FACTURE.Reduction)/100 *(100-FACTURE.PCReducFastAccepted)/100) FROM FACTURE WHERE FACTURE.ID<>'" + SqlEscape(DBIDFacture) + "' AND FACTURE.IDDevis='" + SqlEscape(DBIDDevis) + "'";
			string result = SQLQuery.FnExecSelectQuery(query, 0).Replace("|", "").Replace(";", "").Replace(".", ",");

			if (!result.Contains("ERROR WARNING CONNECTION LOST"))
			{
				decimal alreadyFactured = 0;

				if (result != "")
				{
					alreadyFactured = decimal.Parse(result);
				}

				decimal montantDevisHTVA = DevisMgr.getMontantDevisHTVAWithReducNoRecalculation(DBIDDevis);

				return (montantDevisHTVA - alreadyFactured);
			}
			else
			{//just in case
				return 0;
			}
		}


		/// <summary>
		/// Returns the TYPE_FACTURE.Type text for the invoice with separators stripped; no failure
		/// check is made.
		/// </summary>
		public static String getFactureType(String DBIDFacture)
		{

			string query = SQLQuery.FnExecSelectQuery("SELECT TYPE_FACTURE.Type FROM TYPE_FACTURE, FACTURE WHERE TYPE_FACTURE.ID = FACTURE.TypeFacture AND FACTURE.ID = '" + SqlEscape(DBIDFacture) + "';");
			return query.Replace("|", "").Replace(";",  "").Replace(".", ",");
		}

		/// <summary>
		/// Returns client name, number, billing date and amount for a notification. Only one branch
		/// of the UNION can match a given invoice. When PCSurTotal is not 100, the amount has both
		/// discounts applied; when it is 100, the stored MontantTVAC is returned unchanged. The
		/// result is raw, separators included.
		/// </summary>
		public static string getFactureDescriptionForNotif(String DBIDFacture)
		{
			string result = SQLQuery.FnExecSelectQuery("SELECT CLIENT.NOM, NumeroFacture, DateFacturation, (MontantTVAC* (100-FACTURE.Reduction)/100 *((100-FACTURE.PCReducFastAccepted)/100))  FROM FACTURE, CLIENT WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'  AND CLIENT.ID=FACTURE.IDClient AND FACTURE.PCSurTotal<>'100' " +
								"UNION "+
							   "SELECT CLIENT.NOM, NumeroFacture, DateFacturation, (MontantTVAC)  FROM FACTURE, CLIENT WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'  AND CLIENT.ID=FACTURE.IDClient AND FACTURE.PCSurTotal='100' ;");
			return result;
		}

		/// <summary>
		/// Returns the invoice's columns joined with its type text and the quote's RegimeTVA and
		/// ReferenceClient, raw and unchecked. A caller splitting the result must follow this
		/// column order.
		/// </summary>
		public static string getFactureInfoEnriched(String DBIDFacture)
		{
			string result = SQLQuery.FnExecSelectQuery("SELECT FACTURE.NumeroFacture, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.Paye, FACTURE.TypeFacture, FACTURE.PCsurTotal,  FACTURE.TexteLibre, FACTURE.MontantHTVA, FACTURE.MontantTVAC, FACTURE.IDDevis, FACTURE.IDClient, FACTURE.PrintAdrChantier, FACTURE.PrintCoordonnees, FACTURE.DatePrintEnvoi, FACTURE.DatePaiement, FACTURE.Reduction, FACTURE.PrintNoDevis, TYPE_FACTURE.Type, DEVIS.RegimeTVA, DEVIS.ReferenceClient, FACTURE.PCReducFastAccepted  FROM FACTURE, TYPE_FACTURE, DEVIS WHERE FACTURE.ID = '" + SqlEscape(DBIDFacture) + "'  AND TYPE_FACTURE.ID = FACTURE.TypeFacture AND DEVIS.ID = FACTURE.IDDevis; ");
			return result;
		}


		/// <summary>
		/// Same invoice columns without the joins, in the same leading order, raw and unchecked.
		/// </summary>
		public static string getFactureInfo(String DBIDFacture)
		{
			string result = SQLQuery.FnExecSelectQuery("SELECT NumeroFacture, DateFacturation, DateEcheance, Paye, TypeFacture, PCsurTotal,  TexteLibre, MontantHTVA, MontantTVAC, IDDevis, IDClient, PrintAdrChantier, PrintCoordonnees, DatePrintEnvoi, DatePaiement, Reduction, PrintNoDevis FROM FACTURE WHERE ID = '" + SqlEscape(DBIDFacture) + "';");
			return result;
		}
	}
}
