-- Barcode generator behind BasBarcodeRules.PBasBarcode: the BasBarcodeRules row of (HspId, BarcodeType) gives Rule (prefix)
-- and Number; OnlyFormat 0 takes the next number, 1 returns the current one. A missing row is created (Rule '', Number 1).
-- Returns SerialNumber = Rule || Number.
CREATE OR REPLACE FUNCTION p_bas_barcode(p_hsp_id integer, p_barcode_type integer, p_only_format integer)
RETURNS TABLE (SerialNumber varchar) AS $$
DECLARE v_rule varchar; v_number bigint;
BEGIN
  FOR i IN 1..2 LOOP
    IF p_only_format = 1 THEN
      SELECT Rule, Number INTO v_rule, v_number FROM BasBarcodeRules WHERE HspId = p_hsp_id AND BarcodeType = p_barcode_type ORDER BY Id LIMIT 1;
    ELSE
      UPDATE BasBarcodeRules SET Number = Number + 1, NumDate = now()
       WHERE Id = (SELECT Id FROM BasBarcodeRules WHERE HspId = p_hsp_id AND BarcodeType = p_barcode_type ORDER BY Id LIMIT 1)
       RETURNING Rule, Number INTO v_rule, v_number;
    END IF;
    EXIT WHEN FOUND OR i = 2;
    PERFORM pg_advisory_xact_lock(1002);
  END LOOP;
  IF v_number IS NULL THEN
    INSERT INTO BasBarcodeRules (Id, HspId, BarcodeType, Rule, NumDate, Number)
    SELECT COALESCE(MAX(Id), 0) + 1, p_hsp_id, p_barcode_type, '', now(), 1 FROM BasBarcodeRules
    RETURNING Rule, Number INTO v_rule, v_number;
  END IF;
  SerialNumber := COALESCE(v_rule, '') || v_number;
  RETURN NEXT;
END
$$ LANGUAGE plpgsql;
