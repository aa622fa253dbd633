-- Barcode generator behind InfoDealers.PDealersBarcode: the InfoDealers row of the dealer gives Code (prefix) and Number;
-- OnlyMax 1 returns the current (largest) number, otherwise the next number is taken. Returns SerialNumber = Code || Number
-- (NULL for an unknown dealer).
CREATE OR REPLACE FUNCTION p_dealers_barcode(p_dealers_id bigint, p_only_max integer)
RETURNS TABLE (SerialNumber varchar) AS $$
DECLARE v_code varchar; v_number bigint;
BEGIN
  IF p_only_max = 1 THEN
    SELECT Code, Number INTO v_code, v_number FROM InfoDealers WHERE Id = p_dealers_id;
  ELSE
    UPDATE InfoDealers SET Number = GREATEST(COALESCE(Number, 0), 0) + 1 WHERE Id = p_dealers_id RETURNING Code, Number INTO v_code, v_number;
  END IF;
  SerialNumber := CASE WHEN v_number IS NULL THEN NULL ELSE COALESCE(v_code, '') || v_number END;
  RETURN NEXT;
END
$$ LANGUAGE plpgsql;
