-- Serial number generator behind BasNumber.PBasNumberUpdate(/Small/Short): increments the BasNumber row of the NumType
-- (created when missing) and returns the new number as SerialNumber, atomically.
-- Ids start with the date yyMMdd, as the code reads them back (Util.GetTimeLimit(long), PrintTool), then the type (3 digits,
-- so apply ids and apply group ids, which InfInspRel keeps in one column, never meet) and 7 digits of the counter.
-- p_small: the plain counter (numbers that fit an int).
CREATE OR REPLACE FUNCTION p_bas_number_update(p_num_type integer, p_small boolean DEFAULT false) RETURNS TABLE (SerialNumber bigint) AS $$
DECLARE n bigint;
BEGIN
  UPDATE BasNumber SET Number = Number + 1, NumDate = now() WHERE NumType = p_num_type RETURNING Number INTO n;
  IF NOT FOUND THEN
    PERFORM pg_advisory_xact_lock(1001, p_num_type);
    UPDATE BasNumber SET Number = Number + 1, NumDate = now() WHERE NumType = p_num_type RETURNING Number INTO n;
    IF NOT FOUND THEN
      INSERT INTO BasNumber (NumType, NumDate, Number) VALUES (p_num_type, now(), 1) RETURNING Number INTO n;
    END IF;
  END IF;
  SerialNumber := CASE WHEN p_small THEN n
    ELSE to_char(now(), 'YYMMDD')::bigint * 10000000000 + (p_num_type % 1000) * 10000000::bigint + n % 10000000 END;
  RETURN NEXT;
END
$$ LANGUAGE plpgsql;
