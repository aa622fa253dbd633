-- Instrument barcode generator behind BasMachineBarcodeRules.PBasMachineBarcodeRules: takes the next number of the hospital's
-- valid (Status 1) BasMachineBarcodeRules row and returns SerialNumber = Rule || Number; NULL when the hospital has no rule
-- (then the report keeps no instrument barcode). PurposeId and Number (the sample number) are not part of the rule rows.
CREATE OR REPLACE FUNCTION p_bas_machine_barcode_rules(p_hsp_id integer, p_purpose_id integer, p_number integer)
RETURNS TABLE (SerialNumber varchar) AS $$
BEGIN
  UPDATE BasMachineBarcodeRules SET Number = COALESCE(Number, 0) + 1, NumDate = now()
   WHERE Id = (SELECT Id FROM BasMachineBarcodeRules WHERE HspId = p_hsp_id AND Status = 1 ORDER BY Id LIMIT 1)
   RETURNING COALESCE(Rule, '') || Number INTO SerialNumber;
  RETURN NEXT;
END
$$ LANGUAGE plpgsql;
