-- Center barcode number generator for statement CenterBarcodeRules.PCenterBarcode: the valid rule (Status 1) of the apply hospital
-- at the center gives prefix Rule and counter Number (the last number given out). OnlyMax 0 takes the next number, 1 only shows the
-- current one. Returns Rule || Number; no row when the hospital has no rule at the center.
CREATE OR REPLACE FUNCTION p_center_barcode(p_hsp_id integer, p_center_hsp_id integer, p_only_max smallint)
RETURNS TABLE (SerialNumber varchar) LANGUAGE plpgsql AS $$
DECLARE
  v_rule varchar;
  v_number bigint;
BEGIN
  IF p_only_max = 1 THEN
    SELECT c.Rule, c.Number INTO v_rule, v_number FROM CenterBarcodeRules c
    WHERE c.HspId = p_hsp_id AND c.CenterHspId = p_center_hsp_id AND c.Status = 1 ORDER BY c.Id LIMIT 1;
  ELSE
    UPDATE CenterBarcodeRules c SET Number = c.Number + 1
    WHERE c.Id = (SELECT x.Id FROM CenterBarcodeRules x WHERE x.HspId = p_hsp_id AND x.CenterHspId = p_center_hsp_id AND x.Status = 1
                  ORDER BY x.Id LIMIT 1 FOR UPDATE)
    RETURNING c.Rule, c.Number INTO v_rule, v_number;
  END IF;
  IF v_number IS NOT NULL THEN
    RETURN QUERY SELECT (COALESCE(v_rule, '') || v_number::varchar)::varchar;
  END IF;
END $$;
